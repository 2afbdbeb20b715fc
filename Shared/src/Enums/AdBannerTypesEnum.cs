namespace Shared.Enums
{
    /// <summary>
    /// Placement of a banner ad.
    /// </summary>
    public enum AdBannerTypesEnum
    {
        Main,
        WidgetCreator,
        NewFeatureVoting,
        Trivia
    }
}
