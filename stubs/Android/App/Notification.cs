// Stand-in for Android.App's notifications: channels, Notification.Builder, and the phone's posted notifications.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public NotificationImportance Importance { get; }

        public string Description { get; set; }
    }

    public sealed class Notification : Java.Lang.Object
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public Bundle Extras { get; } = new Bundle();

        public string ChannelId { get; private set; }

        public PendingIntent ContentIntent { get; private set; }

        public bool AutoCancel { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Extras.PutString(ExtraTitle, title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Extras.PutString(ExtraText, text);
                return this;
            }

            /// <summary>
            /// The icon is dropped here. On Android, posting a notification that has no valid small
            /// icon makes Notify throw.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Notification Build() => notification;
        }
    }

    public sealed class NotificationManager : Java.Lang.Object
    {
        public static NotificationManager Instance { get; } = new NotificationManager();

        public Dictionary<string, NotificationChannel> Channels { get; } = new Dictionary<string, NotificationChannel>();

        /// <summary>The notifications showing in the phone's shade, by id.</summary>
        public Dictionary<int, Notification> Posted { get; } = new Dictionary<int, Notification>();

        public void CreateNotificationChannel(NotificationChannel channel) => Channels[channel.Id] = channel;

        public void Notify(int id, Notification notification)
        {
            // The notification is posted whatever its channel. On Android 8 and later, a
            // notification on a channel that was never created is not shown.
            Posted[id] = notification;
            System.Console.WriteLine("[phone] notification " + notification.Extras.GetString(Notification.ExtraTitle));
        }

        public void Cancel(int id) => Posted.Remove(id);

        /// <summary>The user taps a posted notification: its content intent is sent.</summary>
        public void Tap(int id)
        {
            Notification notification = Posted[id];
            if (notification.AutoCancel)
            {
                Posted.Remove(id);
            }

            notification.ContentIntent?.Send();
        }
    }
}
