/*
 * Android notification backend that forwards to Prime31's EtceteraAndroid. Scheduling converts the
 * config through NotificationConfig's explicit operator and returns the platform's notification
 * ID.
 */
using Prime31;

public class AndroidNotificationManager : INotificationManager
{

    public AndroidNotificationManager() { }

    public void Init() { }

    public int ScheduleNotification(NotificationConfig notifConfig)
    {
        return EtceteraAndroid.scheduleNotification((AndroidNotificationConfiguration)notifConfig);
    }

    public void CancelNotification(int notificationId)
    {
        EtceteraAndroid.cancelNotification(notificationId);
    }

    public void CancellAllNotifications()
    {
        EtceteraAndroid.cancelAllNotifications();
    }
}
