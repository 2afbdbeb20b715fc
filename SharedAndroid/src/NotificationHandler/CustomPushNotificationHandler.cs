using Plugin.FirebasePushNotification;

namespace SharedAndroid.NotificationHandler
{
    /// <summary>
    /// The push handler MainApplication hands the plugin: a received message is shown as the
    /// plugin's default notification.
    /// </summary>
    public class CustomPushNotificationHandler : DefaultPushNotificationHandler
    {
    }
}
