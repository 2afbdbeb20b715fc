/*
 * Announces the trivia feature as a release-news notification. Its DaysBefore comes from
 * CalculateDaysAfterDateSet(5), and all its other members are constants.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class NewFeatureTrivia : NotificationBase
    {
        public override int Id => 39;
        public override string NameId => "NewFeatureTrivia";
        public override string NotificationDetailsLastUpdated => "TestAppReleaseNew";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "Disney Trivia Anyone?";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// Recomputed on every read of DaysBefore, since it is expression-bodied rather than
        /// initialized once.
        /// </summary>
        public override int DaysBefore => CalculateDaysAfterDateSet(5);
        public override string MessageTitle => "Disney Trivia Anyone?";
        public override string MessageDescription => "Disney Trivia is now in the app!\n\nTap the notification to see!";
        /// <summary>
        /// Regex.Replace runs on every read. With empty HTML it always returns an empty string.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "";
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Get-only and never assigned here, so null. The two planning-resource titles below behave
        /// the same.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        /// <summary>
        /// Same order id, 99, as every other entry in this set.
        /// </summary>
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
