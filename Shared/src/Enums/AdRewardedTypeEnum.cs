namespace Shared.Enums
{
    /// <summary>
    /// Placement of a rewarded or interstitial ad.
    /// </summary>
    public enum AdRewardedTypeEnum
    {
        Other,
        Slideshow,
        Photos,
        AddDevicePhoto,
        PackingListCredits,
        PackingListPdfUnlock,
        InterstitialTrivia,
        InterstitialInAppTrivia,
        RewardedHintInAppTrivia,
        RewardedLifeInAppTrivia
    }
}
