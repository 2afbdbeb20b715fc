// Stand-in for Android.OS: Bundle, the phone's Build.VERSION and version codes.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ICollection<string> KeySet() => values.Keys;

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public object Get(string key) => values.TryGetValue(key, out object value) ? value : null;

        public void Put(string key, object value) => values[key] = value;

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => Get(key) as string;

        public void PutInt(string key, int value) => values[key] = value;

        public int GetInt(string key, int defaultValue = 0) => Get(key) is int value ? value : defaultValue;

        public override string ToString() => string.Join(", ", values);
    }

    public static class Build
    {
        /// <summary>
        /// SdkInt can be set here. On a device it is read-only and fixed by the installed Android
        /// version.
        /// </summary>
        public static class VERSION
        {
            /// <summary>The phone runs Android 13 unless a test says otherwise.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
        }
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        N = 24,
        NMr1 = 25,
        O = 26,
        OMr1 = 27,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        SV2 = 32,
        Tiramisu = 33
    }
}
