// Stand-in for Plugin.FirebasePushNotification's Android half: channel defaults, Initialize and the handler base; no push server, so no message arrives.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Plugin.FirebasePushNotification
{
    public static class FirebasePushNotificationManager
    {
        public static string DefaultNotificationChannelId { get; set; } = "FirebasePushNotificationChannel";

        public static string DefaultNotificationChannelName { get; set; } = "General";

        public static NotificationImportance DefaultNotificationChannelImportance { get; set; } = NotificationImportance.Default;

        /// <summary>The handler given to Initialize: set once push is set up.</summary>
        public static IPushNotificationHandler NotificationHandler { get; private set; }

        /// <summary>Sets up push: keeps the handler and creates the default channel (API 26 and later).</summary>
        public static void Initialize(Context context, IPushNotificationHandler pushNotificationHandler, bool resetToken, bool createDefaultNotificationChannel = true)
        {
            // resetToken is ignored here. When it is true, the plugin's Initialize discards the
            // device's push token and requests a new one.
            NotificationHandler = pushNotificationHandler;
            if (createDefaultNotificationChannel && Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                var manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                manager.CreateNotificationChannel(new NotificationChannel(DefaultNotificationChannelId, DefaultNotificationChannelName, DefaultNotificationChannelImportance));
            }
        }

        internal static void Reset()
        {
            NotificationHandler = null;
            DefaultNotificationChannelId = "FirebasePushNotificationChannel";
            DefaultNotificationChannelName = "General";
            DefaultNotificationChannelImportance = NotificationImportance.Default;
        }
    }

    public interface IPushNotificationHandler
    {
        void OnReceived(IDictionary<string, object> parameters);

        void OnOpened(IDictionary<string, object> parameters);
    }

    /// <summary>Shows a received message as a notification on the default channel.</summary>
    public class DefaultPushNotificationHandler : IPushNotificationHandler
    {
        public virtual void OnReceived(IDictionary<string, object> parameters)
        {
            Context context = Application.Context;
            parameters.TryGetValue("title", out object title);
            parameters.TryGetValue("body", out object body);
            // No small icon or content intent is set here, so a tap opens nothing. The plugin's
            // handler opens the app.
            Notification notification = new Notification.Builder(context, FirebasePushNotificationManager.DefaultNotificationChannelId)
                .SetContentTitle(title?.ToString())
                .SetContentText(body?.ToString())
                .SetAutoCancel(true)
                .Build();
            ((NotificationManager)context.GetSystemService(Context.NotificationService)).Notify(parameters.GetHashCode(), notification);
        }

        public virtual void OnOpened(IDictionary<string, object> parameters)
        {
        }
    }
}
