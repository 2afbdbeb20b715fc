using Shared.Enums;
using Shared.Models;

namespace Shared.Notifications
{
    /// <summary>
    /// One notification the app can send: it goes out DaysBefore days before the departure date
    /// and time, and its details can be shown in the app.
    /// </summary>
    public abstract class NotificationBase
    {
        public abstract int Id { get; }
        public abstract string NameId { get; }
        public abstract string NotificationDetailsLastUpdated { get; }
        public abstract NotificationOwnerEnum NotificationOwner { get; }
        public abstract NotificationTypeEnum NotificationType { get; }
        public abstract string Name { get; }
        public abstract bool DaysBeforeIsCalculated { get; }
        public abstract int DaysBefore { get; }
        public abstract string MessageTitle { get; }
        public abstract string MessageDescription { get; }
        public abstract string NotificationDetailsText { get; }
        public abstract string NotificationDetailsHtml { get; }
        public abstract bool ShowOnNotificationList { get; }
        public abstract bool IsImportantDate { get; }
        public abstract int ImportantDateDaysOut { get; }
        public abstract string BookingDateTitle { get; }
        public abstract bool IsPlanningResource { get; }
        public abstract string PlanningResourceTitle { get; }
        public abstract string PlanningResourceSubTitle { get; }
        public abstract int PlanningResourceOrderId { get; }
        public abstract string PlanningResourceUrl { get; }

        /// <summary>
        /// The DaysBefore that sends the notification on the calendar day daysAfterDateSet days
        /// after the departure date was set, at the departure's time of day.
        /// </summary>
        protected int CalculateDaysAfterDateSet(int daysAfterDateSet)
        {
            return (AppSettings.DepartureDateAndTime.Date - AppSettings.DepartureDateSetDate.Date).Days - daysAfterDateSet;
        }
    }
}
