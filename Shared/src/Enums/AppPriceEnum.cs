namespace Shared.Enums
{
    /// <summary>
    /// Price of an app as the remote feature toggles report it (CurrentAppPrices).
    /// </summary>
    public enum AppPriceEnum
    {
        Free,
        Paid
    }
}
