/*
 * Shows a banner ad inside an AdBannerTrivia element and steps down through pay tiers when a load
 * fails. OnElementChanged starts the first request at the High tier. Each attempt builds a fresh
 * AdView whose listener reports back to OnBannerAdFailedToLoad or OnBannerAdLoaded. The two tier
 * flags are the shared state: a failure moves on to Medium, then to All, and stops once both are
 * set, while a successful load clears them. When a debugger is attached, the test-mode setting is
 * on or IsGooglePreLaunchTestEnvironment returns true, every attempt uses the test unit instead.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Runtime;
using Shared.CustomControls;
using Shared.Enums;
using Shared.Models;
using Shared.Services;
using SharedAndroid.Renderers;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(AdBannerTrivia), typeof(AdBanner_DroidInAppTrivia))]
namespace SharedAndroid.Renderers
{
    public class AdBanner_DroidInAppTrivia : ViewRenderer
    {
        /// <summary>
        /// Holds the current native ad view. Every load attempt replaces it with a new instance and
        /// passes it to SetNativeControl, so the element shows only the latest view.
        /// </summary>
        private AdView adView;

        /// <summary>
        /// Set once a Medium request has been made; OnBannerAdFailedToLoad reads these two flags to
        /// pick the next tier.
        /// </summary>
        private bool triedMediumAds;
        private bool triedAllAds;

        public AdBanner_DroidInAppTrivia(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<View> e)
        {
            base.OnElementChanged(e);

            // Runs only on the first attach, and only for a visible element; the flags are cleared
            // so the fallback starts at High. An element that is hidden when it attaches gets no
            // ad through this method.
            if (e.OldElement == null && e.NewElement.IsVisible) //Can't show ads if not visible!
            {
                triedMediumAds = false;
                triedAllAds = false;
                InitializeBannerAd(AdPayTypeEnum.High);
            }
        }

        private void InitializeBannerAd(AdPayTypeEnum adPayType)
        {
            try
            {
                // A new view and listener are made for each attempt, so a retry after a failure
                // never reuses the view whose load failed.
                this.adView = new AdView(this.Context);
                this.adView.AdListener = new MyAdListenerInAppTrivia(this);

                AdBannerTrivia adBanner = (AdBannerTrivia)this.Element;

                // Maps the element's size setting to an ad size; any value outside the six listed
                // cases falls back to Banner.
                switch (adBanner.AdBannerSize)
                {
                    case AdBannerSizesEnum.Banner:
                        this.adView.AdSize = AdSize.Banner;
                        break;
                    case AdBannerSizesEnum.LargeBanner:
                        this.adView.AdSize = AdSize.LargeBanner;
                        break;
                    case AdBannerSizesEnum.MediumRectangle:
                        this.adView.AdSize = AdSize.MediumRectangle;
                        break;
                    case AdBannerSizesEnum.FullBanner:
                        this.adView.AdSize = AdSize.FullBanner;
                        break;
                    case AdBannerSizesEnum.Leaderboard:
                        this.adView.AdSize = AdSize.Leaderboard;
                        break;
                    case AdBannerSizesEnum.SmartBanner:
                        this.adView.AdSize = AdSize.SmartBanner;
                        break;
                    default:
                        this.adView.AdSize = AdSize.Banner;
                        break;
                }

                // Debugger, test-mode setting or pre-launch test device all get the test unit and
                // set the tier's flag, so a failed test load falls through to Medium, then All, and stops.
                if (System.Diagnostics.Debugger.IsAttached || AppSettings.AdTestMode || IsGooglePreLaunchTestEnvironment()) //THIS IS FOR TESTING ONLY!!
                {
                    triedMediumAds |= adPayType == AdPayTypeEnum.Medium;
                    triedAllAds |= adPayType == AdPayTypeEnum.All;
                    LoadTestBannerAd();
                }
                else
                {
                    // The flag is set before the request so that a failure reported for this tier
                    // already counts as tried. High sets no flag, so a failure at High leads to
                    // Medium.
                    switch (adPayType)
                    {
                        case AdPayTypeEnum.Medium:
                            triedMediumAds = true;
                            break;
                        case AdPayTypeEnum.All:
                            triedAllAds = true;
                            break;
                        default:
                            break;
                    }

                    // The unit id is chosen from the banner type and the tier together, so a retry
                    // at Medium asks for a different id than the first request at High.
                    string adId = AdIdService.GetBannerAdId(adBanner.AdBannerType, adPayType);
                    AdRequest.Builder builder = new AdRequest.Builder();
                    this.adView.AdUnitId = adId;
                    this.adView.LoadAd(builder.Build());
                    this.SetNativeControl(adView);
                }
            }
            catch (Exception e)
            {
            }
        }

        private void LoadTestBannerAd()
        {
            AdRequest.Builder builder = new AdRequest.Builder();
            this.adView.AdUnitId = "ca-app-pub-3940256099942544/6300978111"; //THIS IS FOR TESTING ONLY!!
            builder.AddTestDevice("YOUR_TEST_DEVICE_ID");
            this.adView.LoadAd(builder.Build());
            this.SetNativeControl(adView);
        }

        //This is needed for testing in a pre-launch environment
        public bool IsGooglePreLaunchTestEnvironment()
        {
            // Reads the secure setting. If it is missing the result is null, which does not equal
            // "true", so the method returns false.
            string isTest = Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, "firebase.test.lab");
            return "true".Equals(isTest, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The listener calls this on each failed load. Trace: High fails, so Medium is requested;
        /// Medium fails, so All is requested; All fails with both flags set, so nothing more is
        /// requested and the last failed view stays in place. The error code is not read.
        /// </summary>
        public void OnBannerAdFailedToLoad(int errorCode)
        {
            if (!triedMediumAds)
            {
                InitializeBannerAd(AdPayTypeEnum.Medium);
            }
            else if (!triedAllAds)
            {
                InitializeBannerAd(AdPayTypeEnum.All);
            }
        }

        /// <summary>
        /// Clearing both flags means the next failure reported to this renderer starts the fallback
        /// again at Medium.
        /// </summary>
        public void OnBannerAdLoaded()
        {
            triedMediumAds = false;
            triedAllAds = false;
        }
    }

}
