namespace Shared.Interfaces
{
    /// <summary>
    /// The app's home-screen widgets (platform implementation from DependencyService).
    /// </summary>
    public interface IUpdateWidget
    {
        bool WidgetIsInUse();
        void UpdateBackgroundPicture();
        void UpdateWidgetColor();
        void UpdateDaysLeft();
    }
}
