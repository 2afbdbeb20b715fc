namespace Shared.Enums
{
    /// <summary>
    /// Pay tier of an ad unit; the renderers try High, then Medium, then All.
    /// </summary>
    public enum AdPayTypeEnum
    {
        High,
        Medium,
        All
    }
}
