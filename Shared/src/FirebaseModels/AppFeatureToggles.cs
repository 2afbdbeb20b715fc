namespace Shared.FirebaseModels
{
    /// <summary>
    /// The feature switches read from the remote config. A new instance (all off, free prices) is
    /// what the app goes on with when the remote config cannot be read.
    /// </summary>
    public class AppFeatureToggles
    {
        CurrentAppPrices _currentAppPrices = new CurrentAppPrices();

        public bool ShowGetAppForFreeBETA { get; set; }
        public bool ShowGetAppForFreeSHARE { get; set; }
        public bool ShowGetAppForFreeInstagram { get; set; }
        public bool ShowGetAppForFreeYouTube { get; set; }
        public bool ShowRateUsButton { get; set; }

        public CurrentAppPrices CurrentAppPrices
        {
            get { return _currentAppPrices; }
            set { _currentAppPrices = value ?? new CurrentAppPrices(); }
        }
    }
}
