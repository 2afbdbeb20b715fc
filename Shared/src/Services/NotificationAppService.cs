using Shared.Models;
using Shared.Notifications;
using Shared.Notifications.DWorldNotifications.AppReleaseNews;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Services
{
    /// <summary>
    /// The app's notifications and which of them are already past: a notification's send time is
    /// DepartureDateAndTime less its DaysBefore days.
    /// </summary>
    public static class NotificationAppService
    {
        public static List<NotificationBase> GetAllNotifications()
        {
            return new List<NotificationBase>
            {
                new BetaUpdate08032022(),
                new GetAppForFreeYouTubeAndInstagram(),
                new HaveYouVotedYet(),
                new NewFeatureMiniWidgets(),
                new NewFeaturePrintableLists(),
                new NewFeatureTrivia(),
                new NewUI4Rings(),
                new NotificationsNowFree(),
                new TestAppReleaseNew(),
                new WidgetReplacement()
            };
        }

        public static IEnumerable<NotificationBase> GetNotificationDetails(string nameId)
        {
            return GetAllNotifications().Where(w => w.NameId == nameId);
        }

        public static DateTime GetSendDateTime(NotificationBase notification)
        {
            DateTime departure = AppSettings.DepartureDateAndTime;
            // A departure never set is DateTime.MinValue; a send time before it reads as MinValue.
            if ((departure - DateTime.MinValue).TotalDays < notification.DaysBefore)
            {
                return DateTime.MinValue;
            }
            return departure.AddDays(-notification.DaysBefore);
        }

        /// <summary>
        /// The notifications whose send time has passed, latest first.
        /// </summary>
        public static List<NotificationBase> GetPastNotifications()
        {
            DateTime now = AppSettings.DateTimeNow;
            return GetAllNotifications().Where(w => GetSendDateTime(w) <= now).OrderByDescending(GetSendDateTime).ToList();
        }

        /// <summary>
        /// True when a notification shown on the notification list has newly passed its send time
        /// since the last check: time has moved past it, or the date set since then has put it in
        /// the past. Each call stamps LastDateCheckedForPassedDue.
        /// </summary>
        public static bool CheckForPastDueNotifications()
        {
            DateTime now = AppSettings.DateTimeNow;
            DateTime lastChecked = AppSettings.LastDateCheckedForPassedDue;
            bool dateSetSinceLastCheck = AppSettings.DepartureDateSetDate > lastChecked;
            bool newlyPassed = GetAllNotifications().Any(w => w.ShowOnNotificationList
                && GetSendDateTime(w) <= now
                && (dateSetSinceLastCheck || GetSendDateTime(w) > lastChecked));
            AppSettings.LastDateCheckedForPassedDue = now;
            return newlyPassed;
        }
    }
}
