/*
 * Android application class that, at startup and only under one specific package name, sets
 * notification channel defaults and initializes Firebase push notifications with a custom handler,
 * then subscribes to received notifications.
 */
using System;
using Android.App;
using Android.Runtime;
using Plugin.FirebasePushNotification;

namespace SharedAndroid
{
    //You can specify additional application information in this attribute
    [Application]
    public class MainApplication : Application
    {
        /// <summary>
        /// Constructor Android uses to create the managed wrapper from a native handle.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transer)
          : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            if (Android.App.Application.Context.PackageName == "com.example.development.DisneyCountdown")
            {
                // Notification channels exist only from Android 8.0 (API 26) on, so channel
                // defaults are set only there.
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
                {
                    FirebasePushNotificationManager.DefaultNotificationChannelId = "FirbasePushNotificationChannel";
                    FirebasePushNotificationManager.DefaultNotificationChannelName = "Disney News";
                    FirebasePushNotificationManager.DefaultNotificationChannelImportance = NotificationImportance.Max;
                }

                // Initialization follows the channel settings so they are in place when the
                // manager starts.
                FirebasePushNotificationManager.Initialize(this, new NotificationHandler.CustomPushNotificationHandler(), false);

                CrossFirebasePushNotification.Current.OnNotificationReceived += (s, p) =>
                {
                    
                };
            }
        }
    }
}
