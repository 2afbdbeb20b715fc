/*
 * Defines the notification asking users to vote for the next app feature. It uses constant
 * NotificationBase overrides plus a DaysBefore computed by passing 7 to CalculateDaysAfterDateSet.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class HaveYouVotedYet : NotificationBase
    {
        public override int Id => 330;
        public override string NameId => "HaveYouVotedYet";
        public override string NotificationDetailsLastUpdated => "HaveYouVotedYet";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "Next App Feature?";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// Evaluated on each read, passing 7 to CalculateDaysAfterDateSet where some other entries
        /// hold a constant.
        /// </summary>
        public override int DaysBefore => CalculateDaysAfterDateSet(7);
        public override string MessageTitle => "Next App Feature?";
        public override string MessageDescription => "Have you voted for the next new app feature yet?\n\n" +
            "Tap on the notification to vote for what you think the next new app feature should be!";
        /// <summary>
        /// The pattern's '.' does not match newlines, so only single-line tags are removed. The
        /// empty HTML gives empty text.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "";
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Never assigned, so null, and the same holds for both planning-resource titles below.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        /// <summary>
        /// Order id 99 is shared by every entry in this set.
        /// </summary>
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
