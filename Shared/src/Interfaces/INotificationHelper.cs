namespace Shared.Interfaces
{
    /// <summary>
    /// Local notifications of the platform: permission and scheduling.
    /// </summary>
    public interface INotificationHelper
    {
        bool IOSNotificationPermissionsIsGrantedDependency();
        void GetNotificationPermissionsDependency();
        void ResetNotificationsDependency();
    }
}
