/*
 * Declares a fixed app-release notification as a set of overridden NotificationBase properties:
 * titles, message text, scheduling values and flags. It has no state or logic of its own beyond
 * stripping tags from the details HTML.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class BetaUpdate08032022 : NotificationBase
    {
        public override int Id => 29;
        public override string NameId => "BetaUpdate08032022";
        public override string NotificationDetailsLastUpdated => "03/11/2022";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "Beta Testing Needed!";
        /// <summary>
        /// DaysBeforeIsCalculated is true here, while DaysBefore below stays the literal 2000
        /// rather than coming from a call.
        /// </summary>
        public override bool DaysBeforeIsCalculated => true;
        public override int DaysBefore => 2000;
        public override string MessageTitle => "Beta Testing Needed!";
        public override string MessageDescription => "In this update, I changed the whole framework to the app to be able to make future features easier to implement. " +
                                                     "You will not see any of these changes in the UI but if you could give some random things throughout the app a try and let me know if you run into anything that does not work, that would be great." +
                                                     "\n\n\n\n Thank you \n\tSam";
        /// <summary>
        /// The lazy pattern removes each tag on its own. The HTML below is empty, so the text is
        /// empty too.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);
        public override string NotificationDetailsHtml => "";
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Get-only auto-property with no initializer or constructor in this class, so it always
        /// reads as null.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        /// <summary>
        /// Both planning-resource titles are get-only with nothing assigning them, so they read as
        /// null, and IsPlanningResource is false above.
        /// </summary>
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
