using Android.App;
using Android.AppWidget;
using Android.Content;
using Shared.Interfaces;
using SharedAndroid.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(AlarmService))]
namespace SharedAndroid.Services
{
    /// <summary>
    /// The widget's refresh alarm: a widget update broadcast to the app at every whole minute, so
    /// the days, hours and minutes stay current. Setting it again replaces the earlier one.
    /// </summary>
    public class AlarmService : IAlarmService
    {
        public void SetDaysHoursMinuteAlarmForWidget()
        {
            Context context = Android.App.Application.Context;
            Intent update = new Intent(AppWidgetManager.ActionAppwidgetUpdate).SetPackage(context.PackageName);
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(context, 0, update, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
            long now = Java.Lang.JavaSystem.CurrentTimeMillis();
            AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            alarmManager.SetRepeating(AlarmType.Rtc, now - now % 60000 + 60000, 60000, pendingIntent);
        }
    }
}
