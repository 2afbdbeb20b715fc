/*
 * Passes an AdView's load outcome on to an AdBanner_DroidInAppTrivia renderer, which clears its
 * tier flags on success and requests the next pay tier on failure; close events are ignored.
 */
using Android.Gms.Ads;

namespace SharedAndroid.Renderers
{
    public class MyAdListenerInAppTrivia : AdListener
    {
        private AdBanner_DroidInAppTrivia bannerRenderer;

        public MyAdListenerInAppTrivia(AdBanner_DroidInAppTrivia renderer)
        {
            bannerRenderer = renderer;
        }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
            bannerRenderer.OnBannerAdLoaded();
        }

        public override void OnAdFailedToLoad(int p0)
        {
            base.OnAdFailedToLoad(p0);
            bannerRenderer.OnBannerAdFailedToLoad(p0);
        }

        public override void OnAdClosed()
        {
        }
    }
}
