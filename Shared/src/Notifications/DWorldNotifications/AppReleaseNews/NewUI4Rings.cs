/*
 * Announces a new look and an hours-minutes-seconds display as a release-news notification built
 * only from constant NotificationBase overrides.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class NewUI4Rings : NotificationBase
    {
        public override int Id => 90;
        public override string NameId => "NewUI4Rings";
        public override string NotificationDetailsLastUpdated => "NewFeatureMiniWidgets";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "New Look! New Features!";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// A constant 3000 with DaysBeforeIsCalculated false, written as a literal rather than
        /// derived from a date.
        /// </summary>
        public override int DaysBefore => 3000;
        public override string MessageTitle => "New Look! New Features!";
        /// <summary>
        /// Two concatenated literals, with embedded \n characters splitting the text into separate
        /// lines.
        /// </summary>
        public override string MessageDescription => "Hours Minutes Seconds Added!\n" +
                                                     "Fun New Look For Widget And Homepage!\n\nTap the notification to see!";
        /// <summary>
        /// The lazy tag pattern leaves the text between tags intact. Here the HTML is empty, so the
        /// result is empty.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "";
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Get-only with nothing assigning it, so null, like both planning-resource titles.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
