/*
 * Announces printable packing lists as a release-news notification, giving only constant values to
 * the NotificationBase members it overrides.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class NewFeaturePrintableLists : NotificationBase
    {
        public override int Id => 30;
        public override string NameId => "NewFeaturePrintableLists";
        public override string NotificationDetailsLastUpdated => "TestAppReleaseNew";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "New Printable Packing Lists Feature!";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// A fixed DaysBefore of 2000 with DaysBeforeIsCalculated false, rather than a value
        /// computed by CalculateDaysAfterDateSet.
        /// </summary>
        public override int DaysBefore => 2000;
        public override string MessageTitle => "New Feature!";
        public override string MessageDescription => "Packing Lists Are Now Printable!\n\nTap the notification to see!";
        /// <summary>
        /// Removing tags from an empty HTML string leaves an empty string, so this entry has no
        /// details text.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "";
        /// <summary>
        /// Kept off the notification list. Of the entries in this set, only TestAppReleaseNew sets
        /// this to true.
        /// </summary>
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Get-only with no initializer, so null, as are the two planning-resource titles.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
