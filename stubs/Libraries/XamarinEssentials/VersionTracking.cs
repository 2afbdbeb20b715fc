// Stand-in for Xamarin.Essentials.VersionTracking: versions from the installed head's manifest, launches kept in Preferences.
namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        const string launchedKey = "VersionTracking.Launched";
        static readonly object sync = new object();
        static bool tracked;
        static bool isFirstLaunchEver;

        public static string CurrentVersion => AppInfo.VersionString;

        public static string CurrentBuild => AppInfo.BuildString;

        public static bool IsFirstLaunchEver
        {
            get
            {
                lock (sync)
                {
                    if (!tracked)
                        Track();
                    return isFirstLaunchEver;
                }
            }
        }

        // Records this launch; the phone calls it when it starts the app, as the first use does otherwise.
        public static void Track()
        {
            lock (sync)
            {
                isFirstLaunchEver = !Preferences.ContainsKey(launchedKey);
                Preferences.Set(launchedKey, true);
                tracked = true;
            }
        }

        // The storage was wiped (a fresh install): the next use records a first launch again.
        internal static void Reset()
        {
            lock (sync)
                tracked = false;
        }
    }
}
