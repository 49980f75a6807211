/*
 * Base view that ties notifications to app pause: subclasses schedule when the app pauses, and on
 * resume every notification is cancelled before subclasses reset.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using I2.Loc;

public abstract class NotificatonHandlerView : View
{
    protected int NotificationId = -1;

    protected string LargeImagePath = "app_icon";
    protected string SmallImagePath = "small_notif_icon";

    protected string SoundPath = string.Empty;

    /// <summary>
    /// Unity calls this with true when the app pauses and false when it resumes.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            SubscribeNotification();
        }
        else
        {
            NotificationManager.CancelAllNotification();
            ResetNotification();
        }
    }

    public abstract void SubscribeNotification();

    public abstract void ResetNotification();
}
