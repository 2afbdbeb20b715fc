/*
 * Runs the same load-and-show cycle for in-app trivia full-screen ads, using the platform's
 * rewarded video object. InitializeInterstitialAd stores the type, registers this object as the
 * listener and starts at the High tier. Failed loads step down to Medium and then to All. After
 * that, a pending show is answered with false and the error is recorded in analytics.
 * StartInterstitialAd returns a task that the close callback completes with whether a reward was
 * earned. The close callback then requests the next ad.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.App;
using Android.Gms.Ads;
using Android.Gms.Ads.Reward;
using Android.Provider;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Shared.Enums;
using Shared.Interfaces;
using Shared.Models;
using Shared.Services;
using SharedAndroid.Renderers;
using static System.StringComparison;

namespace SharedAndroid.Renderers
{
    public class InterstitialAdRendererInAppTrivia : Java.Lang.Object, IRewardedVideoAdListener, IInterstitialAd
    {
        /// <summary>
        /// Assigned in InitializeInterstitialAd. IsLoaded, StartInterstitialAd and the loaders use
        /// it without a null check.
        /// </summary>
        private IRewardedVideoAd rewardedVideoAd;

        /// <summary>
        /// Created in StartInterstitialAd only when an ad is ready. It stays null until the first
        /// successful show, and the failure callback checks for that.
        /// </summary>
        private TaskCompletionSource<bool> tcs;
        /// <summary>
        /// Only InterstitialInAppTrivia has unit ids in the tier loaders; any other type leads to
        /// no request.
        /// </summary>
        private AdRewardedTypeEnum currentInterstitialAdType = AdRewardedTypeEnum.InterstitialInAppTrivia;

        /// <summary>
        /// True once OnRewarded has fired during the current show.
        /// </summary>
        private bool earnedReward;
        private bool triedMediumAds;
        private bool triedAllAds;

        public void InitializeInterstitialAd(AdRewardedTypeEnum adType)
        {
            currentInterstitialAdType = adType;

            this.rewardedVideoAd = MobileAds.GetRewardedVideoAdInstance(Android.App.Application.Context);
            this.rewardedVideoAd.RewardedVideoAdListener = this;

            LoadInterstitialAd();
        }

        private void LoadInterstitialAd()
        {
            // The flags are reset only when a new load is needed, so an ad that is already loaded
            // keeps its current fallback state.
            if (!this.rewardedVideoAd.IsLoaded)
            {
                triedMediumAds = false;
                triedAllAds = false;

                if (Debugger.IsAttached || AppSettings.AdTestMode || IsGooglePreLaunchTestEnvironment()) //THIS IS FOR TESTING ONLY!!
                {
                    // A failed test ad ends the fallback: no live unit is asked for while testing.
                    triedMediumAds = true;
                    triedAllAds = true;
                    this.rewardedVideoAd.LoadAd("ca-app-pub-3940256099942544/1033173712", new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build()); //THIS IS FOR TESTING ONLY!!
                }
                else
                {
                    LoadHighInterstitialAd();
                }
            }
        }

        /// <summary>
        /// Sets no flag, so a failure of this request goes on to Medium.
        /// </summary>
        private void LoadHighInterstitialAd()
        {
            if (!this.rewardedVideoAd.IsLoaded)
            {
                switch (currentInterstitialAdType)
                {
                    case AdRewardedTypeEnum.InterstitialInAppTrivia:
                        this.rewardedVideoAd.LoadAd("ca-app-pub-0000000000000000/INTERSTITIAL_INAPPTRIVIA_HIGH", new AdRequest.Builder().Build());
                        break;
                    default:
                        break;
                }
            }
        }

        private void LoadMediumInterstitialAd()
        {
            // Marked before requesting, so a failure of this tier goes on to All.
            triedMediumAds = true;

            if (!this.rewardedVideoAd.IsLoaded)
            {
                switch (currentInterstitialAdType)
                {
                    case AdRewardedTypeEnum.InterstitialInAppTrivia:
                        this.rewardedVideoAd.LoadAd("ca-app-pub-0000000000000000/INTERSTITIAL_INAPPTRIVIA_MEDIUM", new AdRequest.Builder().Build());
                        break;
                    default:
                        break;
                }
            }
        }

        private void LoadAllInterstitialAd()
        {
            // With both flags set, the failure callback stops the chain at its next call.
            triedAllAds = true;

            if (!this.rewardedVideoAd.IsLoaded)
            {
                switch (currentInterstitialAdType)
                {
                    case AdRewardedTypeEnum.InterstitialInAppTrivia:
                        this.rewardedVideoAd.LoadAd("ca-app-pub-0000000000000000/INTERSTITIAL_INAPPTRIVIA_ALL", new AdRequest.Builder().Build());
                        break;
                    default:
                        break;
                }
            }
        }


        //This is needed for testing in a pre-launch environment
        public bool IsGooglePreLaunchTestEnvironment()
        {
            string isTest = Settings.Secure.GetString(Application.Context.ContentResolver, "firebase.test.lab");
            return "true".Equals(isTest, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reflects the platform object, so it needs InitializeInterstitialAd to have run.
        /// </summary>
        public bool IsLoaded { get => this.rewardedVideoAd.IsLoaded; }

        public Task<bool> StartInterstitialAd()
        {
            // Reset for each call, so only a reward granted during this show counts.
            this.earnedReward = false;
            // tcs is created only when an ad is ready; otherwise nothing is shown and the answer is
            // false at once.
            if (this.rewardedVideoAd.IsLoaded)
            {
                tcs = new TaskCompletionSource<bool>();
                this.rewardedVideoAd.Show();
            }
            else
            {
                return Task.FromResult(false);
            }

            //Wait for the ad to be completed
            return tcs.Task;
        }

        public void OnRewarded(IRewardItem reward)
        {
            earnedReward = true;
        }

        /// <summary>
        /// Resolves the caller's task from earnedReward, then starts loading the next ad right
        /// away.
        /// </summary>
        public void OnRewardedVideoAdClosed()
        {
            if (this.earnedReward)
            {
                //Set the result back on the caller
                tcs.SetResult(true);
            }
            else
            {
                tcs.SetResult(false);
            }

            LoadInterstitialAd();
        }

        /// <summary>
        /// Trace: High fails, so Medium is requested; Medium fails, so All is requested; All fails,
        /// so a pending task is answered with false and the error code is tracked. A task that has
        /// already completed is left alone, because a second SetResult would throw. Exceptions here
        /// go to Crashes.
        /// </summary>
        public void OnRewardedVideoAdFailedToLoad(int errorCode)
        {
            try
            {
                if (!triedMediumAds)
                {
                    LoadMediumInterstitialAd();
                }
                else if (!triedAllAds)
                {
                    LoadAllInterstitialAd();
                }
                else
                {
                    if (tcs != null && !tcs.Task.IsCompleted)
                    {
                        tcs.SetResult(false);
                    }

                    Dictionary<string, string> adProperties = new Dictionary<string, string>
                {
                    { "Error", errorCode.ToString() }
                };

                    Analytics.TrackEvent("Ad Failed To Load", adProperties);
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        public void OnRewardedVideoAdLeftApplication()
        {
        }

        /// <summary>
        /// Clears the tier flags after a successful load, so a later failure starts again from
        /// Medium.
        /// </summary>
        public void OnRewardedVideoAdLoaded()
        {
            triedMediumAds = false;
            triedAllAds = false;
        }

        public void OnRewardedVideoAdOpened()
        {
        }

        public void OnRewardedVideoCompleted()
        {
        }

        public void OnRewardedVideoStarted()
        {
        }

        /// <summary>
        /// Showing goes through StartInterstitialAd only; this member throws.
        /// </summary>
        public Task<bool> StartInterstitialVideoAd()
        {
            throw new NotSupportedException();
        }


    }
}
