namespace Shared.Enums
{
    /// <summary>
    /// Size of a banner ad; the Android renderer maps each to the ad network's AdSize.
    /// </summary>
    public enum AdBannerSizesEnum
    {
        Banner,
        LargeBanner,
        MediumRectangle,
        FullBanner,
        Leaderboard,
        SmartBanner
    }
}
