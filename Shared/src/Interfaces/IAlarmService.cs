namespace Shared.Interfaces
{
    /// <summary>
    /// The alarm that refreshes the widget's days, hours and minutes (platform implementation).
    /// </summary>
    public interface IAlarmService
    {
        void SetDaysHoursMinuteAlarmForWidget();
    }
}
