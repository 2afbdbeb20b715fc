/*
 * Kind of a notification, as NotificationBase.NotificationType reports it; AppReleaseNews is the
 * only member.
 */
namespace Shared.Enums
{
    public enum NotificationTypeEnum
    {
        AppReleaseNews
    }
}
