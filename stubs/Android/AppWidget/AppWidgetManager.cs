// Stand-in for Android.AppWidget.AppWidgetManager: the widgets placed on the phone's home screen (none unless a test places one).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.AppWidget
{
    public sealed class AppWidgetManager : Java.Lang.Object
    {
        public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
        public const string ExtraAppwidgetIds = "appWidgetIds";

        internal static AppWidgetManager Instance { get; } = new AppWidgetManager();

        /// <summary>The placed widgets' ids, by the provider that draws them.</summary>
        public Dictionary<ComponentName, int[]> Placed { get; } = new Dictionary<ComponentName, int[]>();

        public static AppWidgetManager GetInstance(Context context) => Instance;

        public IList<AppWidgetProviderInfo> InstalledProviders => Placed.Keys.Select(p => new AppWidgetProviderInfo(p)).ToList();

        public int[] GetAppWidgetIds(ComponentName provider) => Placed.TryGetValue(provider, out int[] ids) ? ids : Array.Empty<int>();
    }

    public sealed class AppWidgetProviderInfo : Java.Lang.Object
    {
        public AppWidgetProviderInfo(ComponentName provider)
        {
            Provider = provider;
        }

        public ComponentName Provider { get; }
    }
}
