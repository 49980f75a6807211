/// <summary>
/// Platform backend behind the NotificationManager facade.
/// </summary>
public interface INotificationManager
{
    void Init();
    int ScheduleNotification(NotificationConfig notifConfig);
    void CancelNotification(int notificationId);
    void CancellAllNotifications();
}
