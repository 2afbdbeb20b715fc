/*
 * Asks the app's home-screen widgets to redraw. Every public update method sends the same update
 * broadcast: one for each of this package's providers that has at least one widget placed,
 * carrying that provider's widget ids. What is redrawn is left to the provider that receives it,
 * so a background, colour or days-left change each cause a full update.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.AppWidget;
using Android.Content;
using Shared.Interfaces;
using SharedAndroid.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(UpdateWidget))]
namespace SharedAndroid.Services
{
    /// <summary>
    /// The app's widgets on the home screen: every update is one broadcast to the placed widgets
    /// of each of the app's providers.
    /// </summary>
    public class UpdateWidget : IUpdateWidget
    {
        public bool WidgetIsInUse()
        {
            // This is true as soon as one of this package's providers has a placed widget.
            return PlacedProviders().Any();
        }

        public void UpdateBackgroundPicture()
        {
            BroadcastUpdate();
        }

        public void UpdateWidgetColor()
        {
            BroadcastUpdate();
        }

        public void UpdateDaysLeft()
        {
            BroadcastUpdate();
        }

        /// <summary>
        /// If no widget is placed, nothing is sent.
        /// </summary>
        private static void BroadcastUpdate()
        {
            Context context = Android.App.Application.Context;
            AppWidgetManager manager = AppWidgetManager.GetInstance(context);
            foreach (AppWidgetProviderInfo provider in PlacedProviders())
            {
                // SetComponent addresses the broadcast to just this provider, and the ids extra
                // names the widgets it should update.
                context.SendBroadcast(new Intent(AppWidgetManager.ActionAppwidgetUpdate).SetComponent(provider.Provider)
                    .PutExtra(AppWidgetManager.ExtraAppwidgetIds, manager.GetAppWidgetIds(provider.Provider)));
            }
        }

        private static IEnumerable<AppWidgetProviderInfo> PlacedProviders()
        {
            Context context = Android.App.Application.Context;
            AppWidgetManager manager = AppWidgetManager.GetInstance(context);
            // The package test leaves out other apps' providers. A provider with no widget ids is
            // installed but has no widget placed.
            return manager.InstalledProviders.Where(p => p.Provider.PackageName == context.PackageName && manager.GetAppWidgetIds(p.Provider).Length > 0);
        }
    }
}
