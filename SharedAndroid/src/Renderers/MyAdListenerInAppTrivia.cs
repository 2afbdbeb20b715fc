using Android.Gms.Ads;

namespace SharedAndroid.Renderers
{
    /// <summary>
    /// Forwards AdView load events to the banner renderer so it can step down pay tiers.
    /// </summary>
    public class MyAdListenerInAppTrivia : AdListener
    {
        private AdBanner_DroidInAppTrivia that;

        public MyAdListenerInAppTrivia(AdBanner_DroidInAppTrivia t)
        {
            that = t;
        }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
            // Clears the renderer's fallback flags after a successful load.
            that.OnBannerAdLoaded();
        }

        public override void OnAdFailedToLoad(int p0)
        {
            base.OnAdFailedToLoad(p0);
            that.OnBannerAdFailedToLoad(p0);
        }

        public override void OnAdClosed()
        {
        }
    }
}
