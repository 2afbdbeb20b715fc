/*
 * Declares a release-news notification that promotes free premium access for following the app's
 * accounts. It is built entirely from NotificationBase overrides with constant values, apart from
 * a computed DaysBefore.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class GetAppForFreeYouTubeAndInstagram : NotificationBase
    {
        public override int Id => 3320;
        public override string NameId => "GetAppForFreeYouTubeAndInstagram";
        public override string NotificationDetailsLastUpdated => "GetAppForFreeYouTubeAndInstagram";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "Unlock Premium For Free!";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// Expression-bodied, so CalculateDaysAfterDateSet(1) runs again on every read of
        /// DaysBefore rather than once. DaysBeforeIsCalculated is false for this entry.
        /// </summary>
        public override int DaysBefore => CalculateDaysAfterDateSet(1);
        public override string MessageTitle => "Unlock Premium For Free!";
        public override string MessageDescription => "Simply Follow us on Instagram or Subscribe to us on YouTube\n\n" +
                                                     " Tap the notification for more info!";
        /// <summary>
        /// Strips tags with a lazy match, so "&lt;p&gt;a&lt;/p&gt;" becomes "a". With the empty
        /// HTML below it returns an empty string.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "";
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// This and the two planning-resource titles are get-only with no initializer or
        /// constructor, so they read as null.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
