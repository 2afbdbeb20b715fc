/*
 * Defines one fixed app-release-news notification announcing sharable mini widgets, as a
 * NotificationBase subclass whose overrides are mostly constants. Only DaysBefore and
 * NotificationDetailsText are computed, through the base helper and a tag-stripping regex.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    /// <summary>
    /// Mini-widget announcement.
    /// </summary>
    public class NewFeatureMiniWidgets : NotificationBase
    {
        /// <summary>
        /// NotificationDetailsLastUpdated reuses the NameId string as its value.
        /// </summary>
        public override int Id => 39;
        public override string NameId => "NewFeatureMiniWidgets";
        public override string NotificationDetailsLastUpdated => "NewFeatureMiniWidgets";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "Sharable Mini Widgets! New Feature!";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// Derived from CalculateDaysAfterDateSet(3); changing the argument moves this message
        /// relative to the ones that pass 1, 5 and 7.
        /// </summary>
        public override int DaysBefore => CalculateDaysAfterDateSet(3);
        public override string MessageTitle => "Sharable Mini Widgets! New Feature!";
        /// <summary>
        /// The double newline separates the headline from the tap prompt.
        /// </summary>
        public override string MessageDescription => "Sharable Mini Widgets Now Available!\n\nTap the notification to see!";
        /// <summary>
        /// Empty HTML gives empty details text, so any detail view has nothing to show.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        /// <summary>
        /// Any markup added here is stripped tag by tag by the lazy pattern, so
        /// "&lt;b&gt;New&lt;/b&gt; widgets" gives "New widgets".
        /// </summary>
        public override string NotificationDetailsHtml => "";
        /// <summary>
        /// Kept off the notification list and not flagged as an important date.
        /// </summary>
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// These getter-only auto-properties have no initializer, so they stay null.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        /// <summary>
        /// Not a planning resource; the order 99 and empty URL are fixed values.
        /// </summary>
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
