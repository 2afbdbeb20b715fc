/*
 * Defines the release-news notification that tells users how to restore a missing home-screen
 * widget. It is the only entry in this set with tagged HTML details, which NotificationDetailsText
 * turns into plain text on each read.
 */
using System.Text.RegularExpressions;
using Shared.Enums;

namespace Shared.Notifications.DWorldNotifications.AppReleaseNews
{
    public class WidgetReplacement : NotificationBase
    {
        public override int Id => 88;
        public override string NameId => "WidgetReplacement";
        public override string NotificationDetailsLastUpdated => "12/10/2019";
        public override NotificationOwnerEnum NotificationOwner => NotificationOwnerEnum.Both;
        public override NotificationTypeEnum NotificationType => NotificationTypeEnum.AppReleaseNews;
        public override string Name => "Widget Replacement";
        public override bool DaysBeforeIsCalculated => false;
        /// <summary>
        /// The largest constant DaysBefore in this set, 4000, with DaysBeforeIsCalculated false.
        /// </summary>
        public override int DaysBefore => 4000;
        public override string MessageTitle => "Widget Replacement";
        public override string MessageDescription => "Missing Widget? Tap For Details";
        /// <summary>
        /// With the HTML below, "&lt;h2&gt;Missing Widget?&lt;/h2&gt;" becomes "Missing Widget?"
        /// and the empty "&lt;p&gt;&lt;/p&gt;" vanishes. The \r\n breaks remain because no tag
        /// spans a line.
        /// </summary>
        public override string NotificationDetailsText => Regex.Replace(NotificationDetailsHtml, "<.*?>", string.Empty);

        /// <summary>
        /// Every tag opens and closes on one line. The stripping pattern needs this because its '.'
        /// does not cross line breaks.
        /// </summary>
        public override string NotificationDetailsHtml => "<h2>Missing Widget?</h2>\r\n" +
                                                          "<p>Due to a change with the google play store that was out of my control, you may notice that your widget is no longer displayed on your devices home screen. " +
                                                          "If this is the case for you, you can place the widget again by following the original steps that you did when you first downloaded the app. " +
                                                          "If you need a refresher you can find the instructions on the main page of the app.</p>\r\n" +
                                                          "<p>I apologize for this inconvenience.</p>\r\n<p></p>\r\n";
        public override bool ShowOnNotificationList => false;
        public override bool IsImportantDate => false;
        public override int ImportantDateDaysOut => 0;
        /// <summary>
        /// Get-only and unassigned, so null, like both planning-resource titles.
        /// </summary>
        public override string BookingDateTitle { get; }
        public override bool IsPlanningResource => false;
        public override string PlanningResourceTitle { get; }
        public override string PlanningResourceSubTitle { get; }
        public override int PlanningResourceOrderId => 99;
        public override string PlanningResourceUrl => "";
    }
}
