// Stand-in for Google Play Services Ads (Android.Gms.Ads): not rebuilt; the network has no inventory, so every real unit fails with "no fill" and only the published test units load.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads.Reward;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        private static RewardedVideoAd rewardedVideoAd = new RewardedVideoAd();

        /// <summary>Every ad unit requested on this phone, oldest first.</summary>
        public static List<string> Requests { get; } = new List<string>();

        /// <summary>The phone has no network: every request fails with a network error.</summary>
        public static bool Offline { get; set; }

        /// <summary>One rewarded-video instance for the whole app, as the SDK gives.</summary>
        public static IRewardedVideoAd GetRewardedVideoAdInstance(Context context) => rewardedVideoAd;

        internal static void Reset()
        {
            rewardedVideoAd = new RewardedVideoAd();
            Requests.Clear();
            Offline = false;
        }

        /// <summary>Asks the network for a unit; the answer comes later on the UI thread: loaded, or no fill (a request with no unit is invalid, one offline a network error).</summary>
        internal static void Request(string adUnitId, Action loaded, Action<int> failed)
        {
            bool fills = !Offline && adUnitId != null && adUnitId.StartsWith("ca-app-pub-3940256099942544/", StringComparison.Ordinal);
            Requests.Add(adUnitId);
            Console.WriteLine("[phone] ad " + adUnitId + (fills ? " loaded" : " no fill"));
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                if (fills)
                {
                    loaded();
                }
                else
                {
                    failed(Offline ? AdRequest.ErrorCodeNetworkError : string.IsNullOrEmpty(adUnitId) ? AdRequest.ErrorCodeInvalidRequest : AdRequest.ErrorCodeNoFill);
                }
            });
        }
    }

    public sealed class AdRequest : Java.Lang.Object
    {
        public const int ErrorCodeInternalError = 0;
        public const int ErrorCodeInvalidRequest = 1;
        public const int ErrorCodeNetworkError = 2;
        public const int ErrorCodeNoFill = 3;

        private AdRequest()
        {
        }

        public sealed class Builder : Java.Lang.Object
        {
            /// <summary>
            /// The device id is ignored. In the SDK the builder would mark that device as a test
            /// device.
            /// </summary>
            public Builder AddTestDevice(string deviceId) => this;

            public AdRequest Build() => new AdRequest();
        }
    }

    public sealed class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize FullBanner = new AdSize(468, 60);
        public static readonly AdSize LargeBanner = new AdSize(320, 100);
        public static readonly AdSize Leaderboard = new AdSize(728, 90);
        public static readonly AdSize MediumRectangle = new AdSize(300, 250);
        public static readonly AdSize SmartBanner = new AdSize(-1, -2);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    /// <summary>
    /// This stub has only load, failure and close callbacks. The SDK's AdListener also has opened
    /// and clicked callbacks, and nothing here raises them.
    /// </summary>
    public class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded()
        {
        }

        public virtual void OnAdFailedToLoad(int errorCode)
        {
        }

        public virtual void OnAdClosed()
        {
        }
    }

    public class AdView : Android.Views.ViewGroup
    {
        public AdView(Context context) : base(context)
        {
        }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        /// <summary>
        /// The request is ignored, and so is an unset AdSize. The SDK's AdView throws
        /// IllegalStateException if its ad size or ad unit id is not set before LoadAd.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            MobileAds.Request(AdUnitId, () => AdListener?.OnAdLoaded(), code => AdListener?.OnAdFailedToLoad(code));
        }
    }
}

namespace Android.Gms.Ads.Reward
{
    public interface IRewardItem
    {
        int Amount { get; }

        string Type { get; }
    }

    public interface IRewardedVideoAdListener
    {
        void OnRewarded(IRewardItem reward);

        void OnRewardedVideoAdClosed();

        void OnRewardedVideoAdFailedToLoad(int errorCode);

        void OnRewardedVideoAdLeftApplication();

        void OnRewardedVideoAdLoaded();

        void OnRewardedVideoAdOpened();

        void OnRewardedVideoCompleted();

        void OnRewardedVideoStarted();
    }

    public interface IRewardedVideoAd
    {
        bool IsLoaded { get; }

        IRewardedVideoAdListener RewardedVideoAdListener { get; set; }

        void LoadAd(string adUnitId, AdRequest request);

        void Show();
    }

    internal sealed class RewardedVideoAd : IRewardedVideoAd, IRewardItem
    {
        public bool IsLoaded { get; private set; }

        public IRewardedVideoAdListener RewardedVideoAdListener { get; set; }

        /// <summary>
        /// The reward is fixed at 1 of type "reward". In the SDK, the amount and type come from the
        /// ad unit's settings.
        /// </summary>
        public int Amount => 1;

        public string Type => "reward";

        public void LoadAd(string adUnitId, AdRequest request)
        {
            MobileAds.Request(adUnitId, () =>
            {
                IsLoaded = true;
                RewardedVideoAdListener?.OnRewardedVideoAdLoaded();
            }, code => RewardedVideoAdListener?.OnRewardedVideoAdFailedToLoad(code));
        }

        /// <summary>A loaded video plays to its end and rewards the user, then closes; each step on the UI thread.</summary>
        public void Show()
        {
            if (!IsLoaded)
            {
                return;
            }

            IsLoaded = false;
            Console.WriteLine("[phone] rewarded video plays");
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => RewardedVideoAdListener?.OnRewardedVideoAdOpened());
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => RewardedVideoAdListener?.OnRewardedVideoStarted());
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => RewardedVideoAdListener?.OnRewardedVideoCompleted());
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => RewardedVideoAdListener?.OnRewarded(this));
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => RewardedVideoAdListener?.OnRewardedVideoAdClosed());
        }
    }
}
