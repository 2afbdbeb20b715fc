/*
 * Owner of a notification, as NotificationBase.NotificationOwner reports it; Both is the only
 * member.
 */
namespace Shared.Enums
{
    public enum NotificationOwnerEnum
    {
        Both
    }
}
