// Stand-in for Xamarin.Essentials.Preferences: the phone's storage, a dictionary in memory.
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        /// <summary>
        /// Kept in memory for this process only, unlike Xamarin.Essentials, which persists to
        /// Android SharedPreferences across restarts.
        /// </summary>
        static readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public static bool ContainsKey(string key)
        {
            lock (store)
                return store.ContainsKey(key);
        }

        public static void Clear()
        {
            lock (store)
                store.Clear();
            // This also re-arms first-launch tracking; Xamarin.Essentials keeps version tracking
            // under its own shared name, which its Clear leaves alone.
            VersionTracking.Reset();
        }

        public static string Get(string key, string defaultValue) => Get<string>(key, defaultValue);
        public static bool Get(string key, bool defaultValue) => Get<bool>(key, defaultValue);
        public static int Get(string key, int defaultValue) => Get<int>(key, defaultValue);
        public static double Get(string key, double defaultValue) => Get<double>(key, defaultValue);
        public static long Get(string key, long defaultValue) => Get<long>(key, defaultValue);

        public static void Set(string key, string value) => Set<string>(key, value);
        public static void Set(string key, bool value) => Set<bool>(key, value);
        public static void Set(string key, int value) => Set<int>(key, value);
        public static void Set(string key, double value) => Set<double>(key, value);
        public static void Set(string key, long value) => Set<long>(key, value);

        // A value stored under another type fails to cast, as the phone's storage does.
        static T Get<T>(string key, T defaultValue)
        {
            lock (store)
                return store.TryGetValue(key, out var value) ? (T)value : defaultValue;
        }

        // Setting a null string removes the key.
        static void Set<T>(string key, T value)
        {
            lock (store)
            {
                if (value == null)
                    store.Remove(key);
                else
                    store[key] = value;
            }
        }
    }
}
