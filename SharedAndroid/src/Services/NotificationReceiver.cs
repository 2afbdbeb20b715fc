using System.Linq;
using Android.App;
using Android.Content;
using Shared.Notifications;
using Shared.Services;

namespace SharedAndroid.Services
{
    /// <summary>
    /// Posts a scheduled notification when its alarm goes off; tapping it starts the app's launcher
    /// activity with the notification's NameId.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class NotificationReceiver : BroadcastReceiver
    {
        private const string ChannelId = "CountdownNotifications";

        /// <summary>
        /// The alarm's intent for a notification. Ids repeat across notifications, so the NameId
        /// is also the action that keeps their alarms apart.
        /// </summary>
        public static PendingIntent GetAlarmIntent(Context context, NotificationBase notification)
        {
            Intent intent = new Intent(context, typeof(NotificationReceiver)).SetAction(notification.NameId).PutExtra("NameId", notification.NameId);
            return PendingIntent.GetBroadcast(context, notification.Id, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            NotificationBase notification = NotificationAppService.GetNotificationDetails(intent.GetStringExtra("NameId")).First();

            Intent open = context.PackageManager.GetLaunchIntentForPackage(context.PackageName)
                .PutExtra("NameId", notification.NameId).AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            NotificationManager manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            manager.CreateNotificationChannel(new NotificationChannel(ChannelId, "Countdown", NotificationImportance.Default));
            manager.Notify(notification.Id, new Notification.Builder(context, ChannelId)
                .SetContentTitle(notification.MessageTitle)
                .SetContentText(notification.MessageDescription)
                .SetSmallIcon(Resource.Drawable.notification_icon)
                .SetContentIntent(PendingIntent.GetActivity(context, notification.Id, open, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable))
                .SetAutoCancel(true)
                .Build());
        }
    }
}
