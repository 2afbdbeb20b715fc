/*
 * Defines a release-news notification whose title, message and details all repeat its own name. It
 * is the only entry in this set shown on the notification list.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class TestAppReleaseNew : NotificationBase
    {
        public override int Id => 21;
        public override string NameId => "TestAppReleaseNew";
        public override string NotificationDetailsLastUpdated => "TestAppReleaseNew";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "TestAppReleaseNew!";
        /// <summary>
        /// Marked as calculated while holding the constant 2000.
        /// </summary>
        public override bool DaysBeforeIsCalculated => true;
        public override int DaysBefore => 2000;
        public override string MessageTitle => "TestAppReleaseNew!";
        public override string MessageDescription => "TestAppReleaseNew!\n\nTap the notification to see!";
        /// <summary>
        /// The HTML below contains no tags, so the regex leaves it unchanged and the text equals
        /// the HTML.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "TestAppReleaseNew...........................TestAppReleaseNew";
        /// <summary>
        /// True here, unlike every other entry in this set.
        /// </summary>
        public override bool ShowOnNotificationList => true;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Get-only with no initializer or constructor, so null, like both planning-resource
        /// titles.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
