/*
 * Keeps one alarm per notification in step with the departure date and the SendNotifications
 * setting, and answers the permission calls for Android. ResetNotificationsDependency cancels
 * every notification's alarm and sets it again only while sending is on and the send time is still
 * ahead. NotificationReceiver supplies the intent that identifies each alarm.
 */
using System;
using Android.App;
using Android.Content;
using Android.Provider;
using Shared.Interfaces;
using Shared.Models;
using Shared.Notifications;
using Shared.Services;
using SharedAndroid.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(NotificationHelper))]
namespace SharedAndroid.Services
{
    /// <summary>
    /// Local notifications on Android: permission is granted with the app; each notification still
    /// ahead has one alarm, and NotificationReceiver posts it when the alarm goes off.
    /// </summary>
    public class NotificationHelper : INotificationHelper
    {
        public bool IOSNotificationPermissionsIsGrantedDependency()
        {
            return true;
        }

        public void GetNotificationPermissionsDependency()
        {
            Context context = Android.App.Application.Context;
            // NewTask is needed because the activity is started from the application context and
            // not from an activity, which Android refuses without it.
            context.StartActivity(new Intent(Settings.ActionAppNotificationSettings)
                .PutExtra(Settings.ExtraAppPackage, context.PackageName).AddFlags(ActivityFlags.NewTask));
        }

        public void ResetNotificationsDependency()
        {
            Context context = Android.App.Application.Context;
            AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            foreach (NotificationBase notification in NotificationAppService.GetAllNotifications())
            {
                PendingIntent alarm = NotificationReceiver.GetAlarmIntent(context, notification);
                // Cancelling first means an alarm does not linger when sending has been turned off
                // or the send time is no longer ahead.
                alarmManager.Cancel(alarm);

                DateTime sendTime = NotificationAppService.GetSendDateTime(notification);
                // A departure date that was never set gives a send time of DateTime.MinValue,
                // which is never after now, so no alarm is set.
                if (AppSettings.SendNotifications && sendTime > AppSettings.DateTimeNow)
                {
                    // The DateTimeOffset constructor reads a Local or Unspecified time as local
                    // time, so the result is epoch milliseconds in UTC, which RtcWakeup expects.
                    alarmManager.Set(AlarmType.RtcWakeup, new DateTimeOffset(sendTime).ToUnixTimeMilliseconds(), alarm);
                }
            }
        }
    }
}
