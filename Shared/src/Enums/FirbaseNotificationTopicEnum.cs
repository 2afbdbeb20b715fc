namespace Shared.Enums
{
    /// <summary>
    /// Push topics; the member name is the topic subscribed to.
    /// </summary>
    public enum FirbaseNotificationTopicEnum
    {
        DisneyNews
    }
}
