/*
 * Schedules two comeback reminders, one day and three days out, and cancels them again through the
 * base view's pause and resume calls. Each scheduled ID is saved under its own key in
 * defaultregion. A later reset, even from a fresh instance, loads that ID to cancel it, and the
 * instance fields only mirror the latest ID.
 */
using ObreMex.Persistence;
using I2.Loc;

public class ComebackNotificationHandlerView : NotificatonHandlerView
{
    /// <summary>
    /// Values are in seconds: the short reminder fires after 86400 s, and the long one after 3 ×
    /// 86400 = 259200 s.
    /// </summary>
    private const int Day = 86400;
    private const int ShortTimeNotifTime = Day;
    private const int LongTimeNotifTime = 3 * Day;

    private int shortNotifId = -1;
    private int longNotifId = -1;

    public override void SubscribeNotification()
    {
        SubscribeShortTimeNotification();
        SubscribeLongTimeNotification();
    }

    private void SubscribeShortTimeNotification()
    {
        // The title is shared with the long reminder; only the subtitle key and the delay differ.
        NotificationConfig notifConfig = NotificationManager.BuildNotification();
        notifConfig.title = ScriptLocalization.Get("Notification/Title");
        notifConfig.subtitle = ScriptLocalization.Get("Notification/ComebackToPlay/ShortNotifSubTitle");
        notifConfig.largeIcon = LargeImagePath;
        notifConfig.smallIcon = SmallImagePath;
        notifConfig.secondsFromNow = ShortTimeNotifTime;

        shortNotifId = NotificationManager.ScheduleNotification(notifConfig);

        // The ID is saved so that ResetShortTimeNotification can load it back rather than depend
        // on this field.
        DeepSaver.Save<int>(shortNotifId, "ShortComebackNotifId", "defaultregion");
    }

    private void SubscribeLongTimeNotification()
    {
        NotificationConfig notifConfig = NotificationManager.BuildNotification();
        notifConfig.title = ScriptLocalization.Get("Notification/Title");
        notifConfig.subtitle = ScriptLocalization.Get("Notification/ComebackToPlay/LongNotifSubTitle");
        notifConfig.largeIcon = LargeImagePath;
        notifConfig.smallIcon = SmallImagePath;
        notifConfig.secondsFromNow = LongTimeNotifTime;

        longNotifId = NotificationManager.ScheduleNotification(notifConfig);

        DeepSaver.Save<int>(longNotifId, "LongComebackNotifId", "defaultregion");
    }

    public override void ResetNotification()
    {
        ResetShortTimeNotification();
        ResetLongTimeNotification();
    }

    private void ResetShortTimeNotification()
    {
        int notifId;
        // Cancels only when Load reports success; otherwise neither the field nor any notification
        // changes.
        if (DeepSaver.Load<int>(out notifId, "ShortComebackNotifId", "defaultregion"))
        {
            shortNotifId = notifId;
            NotificationManager.CancelNotification(shortNotifId);
        }
    }

    private void ResetLongTimeNotification()
    {
        int notifId;
        if (DeepSaver.Load<int>(out notifId, "LongComebackNotifId", "defaultregion"))
        {
            longNotifId = notifId;
            NotificationManager.CancelNotification(longNotifId);
        }
    }
}
