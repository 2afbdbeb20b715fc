// Stand-in for Android.Content.PM.PackageManager: finds the installed app's launcher activity.
using System;
using System.Linq;
using Android.App;

namespace Android.Content.PM
{
    public sealed class PackageManager : Java.Lang.Object
    {
        /// <summary>The MAIN intent of the package's [Activity(MainLauncher = true)]; null for a package not installed.</summary>
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            Context context = Application.Context;
            Type launcher = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                    && t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(x => x.MainLauncher));
            if (launcher == null || packageName != context.PackageName)
            {
                return null;
            }

            return new Intent(context, launcher).SetAction(Intent.ActionMain);
        }
    }
}
