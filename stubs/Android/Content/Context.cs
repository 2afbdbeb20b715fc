// Stand-in for Android.Content.Context: the app's package, system services, activity starts and broadcasts on this phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string NotificationService = "notification";

        private static string packageName;

        public Context()
        {
        }

        public Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>The phone sets this: it creates the activity an intent names and runs it.</summary>
        public static Action<Intent> ActivityLauncher { get; set; } = intent => Console.WriteLine("[phone] start " + intent);

        /// <summary>Every broadcast sent on this phone, oldest first.</summary>
        public static List<Intent> Broadcasts { get; } = new List<Intent>();

        /// <summary>The installed app's package: the head's manifest unless a test installs it under another.</summary>
        public string PackageName
        {
            get => packageName ?? (packageName = ReadManifestPackage());
            set => packageName = value;
        }

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

        public Context ApplicationContext => Android.App.Application.Context;

        public void StartActivity(Intent intent)
        {
            ActivityLauncher?.Invoke(intent);
        }

        /// <summary>Kept in Broadcasts; an intent that names a receiver class is handed to a new one.</summary>
        public void SendBroadcast(Intent intent)
        {
            Broadcasts.Add(intent);
            if (intent.Component?.Type != null && typeof(BroadcastReceiver).IsAssignableFrom(intent.Component.Type))
            {
                ((BroadcastReceiver)Activator.CreateInstance(intent.Component.Type)).OnReceive(this, intent);
            }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case AlarmService:
                    return Android.App.AlarmManager.Instance;
                case NotificationService:
                    return Android.App.NotificationManager.Instance;
                default:
                    return null;
            }
        }

        /// <summary>A fresh install: the manifest's package, no broadcasts, alarms, notifications, widgets, secure settings, ads or push set-up.</summary>
        public static void ResetPhone()
        {
            packageName = null;
            Broadcasts.Clear();
            Android.App.AlarmManager.Instance.Alarms.Clear();
            Android.App.NotificationManager.Instance.Posted.Clear();
            Android.App.NotificationManager.Instance.Channels.Clear();
            Android.AppWidget.AppWidgetManager.Instance.Placed.Clear();
            Android.Provider.Settings.Secure.Values.Clear();
            Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.Tiramisu;
            Android.Gms.Ads.MobileAds.Reset();
            Plugin.FirebasePushNotification.FirebasePushNotificationManager.Reset();
        }

        private static string ReadManifestPackage()
        {
            string manifest = Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml");
            return File.Exists(manifest) ? (string)XDocument.Load(manifest).Root.Attribute("package") : null;
        }
    }

    public class ContentResolver : Java.Lang.Object
    {
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Label { get; set; }
    }
}
