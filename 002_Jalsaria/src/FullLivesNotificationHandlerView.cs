/*
 * Schedules a local notification for when lives should be full again, and stores its ID so
 * ResetNotification, even in a later session, can cancel it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ObreMex.Persistence;

public class FullLivesNotificationHandlerView : NotificatonHandlerView
{
    [Inject]
    public ILivesModel livesModel{ get; set; }

    [Inject]
    public ITimerLivesModel timerLivesModel{ get; set; }

    public override void SubscribeNotification()
    {
        // Nothing is scheduled while the lives model reports lives full.
        if (!livesModel.areLivesFull()) {
            NotificationConfig nSub = NotificationManager.BuildNotification();
            nSub.title = I2.Loc.ScriptLocalization.Get("Notification/Title");
            nSub.subtitle = I2.Loc.ScriptLocalization.Get("Notification/FullLives/SubTitle");
            nSub.largeIcon = LargeImagePath;
            nSub.smallIcon = SmallImagePath;

            nSub.secondsFromNow = CalcutateTime();
            NotificationId = NotificationManager.ScheduleNotification(nSub);
            DeepSaver.Save<int>(NotificationId, "FullLivesNotifId", "defaultregion");
        }
    }

    public override void ResetNotification()
    {
        int storedId = -1;
        // Cancels only if an ID was saved; the stored ID is not cleared here.
        if (DeepSaver.Load<int>(out storedId, "FullLivesNotifId", "defaultregion")) {
            NotificationId = storedId;
            NotificationManager.CancelNotification(NotificationId);
        }
    }

    private int CalcutateTime()
    {
        int time = 0;


        int maxLives = livesModel.getMaxLives();
        int currLives = livesModel.getCurrentLives();
        // Each missing life beyond the one refilling adds 1800 seconds, and the running timer
        // covers that one; max 5, current 2, timer 600 gives 4200.
        time += (maxLives - currLives-1) * 1800;

        time += timerLivesModel.getCurrentSeconds();

        return time;
    }
}
