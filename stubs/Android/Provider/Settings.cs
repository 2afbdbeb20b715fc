// Stand-in for Android.Provider.Settings: the phone's secure settings (none set unless a test puts one) and settings actions.
using System.Collections.Generic;
using Android.Content;

namespace Android.Provider
{
    /// <summary>
    /// Secure settings sit in a local dictionary and the resolver is ignored, whereas Android reads
    /// them through it.
    /// </summary>
    public static class Settings
    {
        public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";
        public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";

        public static class Secure
        {
            internal static Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

            public static string GetString(ContentResolver resolver, string name) => Values.TryGetValue(name, out string value) ? value : null;

            public static bool PutString(ContentResolver resolver, string name, string value)
            {
                Values[name] = value;
                return true;
            }
        }
    }
}
