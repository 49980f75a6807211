/// <summary>
/// Static entry point for local notifications. The static constructor creates an
/// AndroidNotificationManager and calls Init once before any member runs, and every method forwards
/// to that instance. BuildNotification returns a fresh default NotificationConfig, and
/// ScheduleNotification returns the platform's ID, which CancelNotification accepts.
/// </summary>
public class NotificationManager
{
    private static readonly INotificationManager notifManager;

    static NotificationManager()
    {
        notifManager = new AndroidNotificationManager();
        notifManager.Init();        
    }

    public static NotificationConfig BuildNotification()
    {
        return new NotificationConfig();
    }

    public static int ScheduleNotification(NotificationConfig notifConfig)
    {
        return notifManager.ScheduleNotification(notifConfig);
    }

    public static int ScheduleNotification(long secondsFromNow, string title, string subtitle)
    {
        return notifManager.ScheduleNotification(new NotificationConfig(secondsFromNow, title, subtitle));
    }

    public static void CancelNotification(int notificationId)
    {
        notifManager.CancelNotification(notificationId);
    }

    public static void CancelAllNotification()
    {
        notifManager.CancellAllNotifications();
    }
}
