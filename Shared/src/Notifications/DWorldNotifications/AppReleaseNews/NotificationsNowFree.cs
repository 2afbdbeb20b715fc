/*
 * Announces that notifications, hints and tips are now in the free version. It is a release-news
 * notification defined only by constant overrides of NotificationBase.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class NotificationsNowFree : NotificationBase
    {
        public override int Id => 39;
        public override string NameId => "NotificationsNowFree";
        public override string NotificationDetailsLastUpdated => "NotificationsNowFree";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "Notifications, Hints and Tips Now Free!";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// DaysBefore is the literal 2000 and is not marked as calculated.
        /// </summary>
        public override int DaysBefore => 2000;
        public override string MessageTitle => "Notifications, Hints and Tips Now Free!";
        public override string MessageDescription => "Notifications, Hints and Tips are now included with the free version of the app!\n\nTap the notification to see!";
        /// <summary>
        /// Each tag is removed on its own because '*?' stops at the first '&gt;'. Empty HTML yields
        /// empty text.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "";
        /// <summary>
        /// Not shown on the notification list, and not an important date either, with
        /// ImportantDateDaysOut at 0.
        /// </summary>
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Never assigned, so null, as are the two planning-resource titles.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
