// Stand-in for Xamarin.Essentials.AppInfo: read from the installed head's Properties/AndroidManifest.xml.
using System;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        /// <summary>
        /// Loaded once, on first use, from a manifest file beside the running assembly;
        /// Xamarin.Essentials asks Android's package manager for the installed package instead.
        /// </summary>
        static readonly Lazy<XElement> manifest = new Lazy<XElement>(() =>
            XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root);

        public static string PackageName => (string)manifest.Value.Attribute("package");

        public static string VersionString => (string)manifest.Value.Attribute(android + "versionName");

        public static string BuildString => (string)manifest.Value.Attribute(android + "versionCode");
    }
}
