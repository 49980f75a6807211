/*
 * Offers a rewarded-video icon on at most one booster shelf at a time. Init rolls whether videos
 * are on for this instance and publishes it as the static instance. AddBooster records each
 * shelf's icon, quantity updates keep a list of shelves at zero, and after BoostersInitialized
 * every update tries to grant a video. A grant picks a random zero-quantity shelf and shows its
 * icon; when that shelf is refilled, the icon is hidden and the slot is freed.
 */
using System.Collections.Generic;
using UnityEngine;
using ObreMex.Utils.Random;

public class VideoNotificationManagerView : strange.extensions.mediation.impl.View
{
    /// <summary>
    /// Chance per Init that videos are enabled: at 0.3, the check Random.Range(0f, 1f) &lt; 0.3
    /// turns them on about three times in ten.
    /// </summary>
    [Range(0, 1), Header("General Video Settings Per Game")]
    public float GlobalVideoLuckinessRate = 1;
    public bool LimitMaxVideosPerGame;
    /// <summary>
    /// Enforced only when LimitMaxVideosPerGame is set, and compared against grantedVideos, which
    /// this class never resets.
    /// </summary>
    public int MaxVideosPerGame = 50;

    [Header("Shelves settings")]
    [Range(0, 1)]
    public float SingleShelfActivationRate = 1f;
    /// <summary>
    /// When set, a shelf whose notification is cleared by a refill is dropped from
    /// inSceneBoosterTable, so it is ignored from then on.
    /// </summary>
    public bool OnlyOneVideoPerShelfPerGame = true;

    private static VideoNotificationManagerView currentInstance;

    private bool areVideoActive;
    private int grantedVideos;
    private bool thereAreOneActiveNotification;
    private IDBoosterInGp currentBoosterWithNotification;
    private bool boosterInitialized;

    private readonly Dictionary<IDBoosterInGp, VideoNotificationIcon> inSceneBoosterTable =
        new Dictionary<IDBoosterInGp, VideoNotificationIcon>();

    /// <summary>
    /// Every id here is also a key of inSceneBoosterTable, because ids are added only for keys
    /// already present and are removed before or together with their key. TryGrantVideo's indexing
    /// relies on this.
    /// </summary>
    private readonly List<IDBoosterInGp> quantityZeroList = new List<IDBoosterInGp>();

    public static VideoNotificationManagerView GetInstance()
    {
        return currentInstance;
    }

    public void Init()
    {
        areVideoActive = Random.Range(0f, 1f) < GlobalVideoLuckinessRate;

        currentInstance = this;
    }

    public void BoostersInitialized()
    {
        boosterInitialized = true;
        TryGrantVideo();
    }

    public bool ThereIsVideoForThisBooster(IDBoosterInGp idBooster)
    {
        return thereAreOneActiveNotification && idBooster == currentBoosterWithNotification;
    }

    public void AddBooster(IDBoosterInGp idBoosterToAdd, GameObject boosterGO)
    {
        inSceneBoosterTable.Add(idBoosterToAdd, boosterGO.GetComponentInChildren<VideoNotificationIcon>());
    }

    public void RemoveBooster(List<IDBoosterInGp> idBoosters)
    {
        for (var index = 0; index < idBoosters.Count; index++)
        {
            IDBoosterInGp idBooster = idBoosters[index];
            if (inSceneBoosterTable.ContainsKey(idBooster))
            {
                inSceneBoosterTable.Remove(idBooster);
                if (quantityZeroList.Contains(idBooster)) quantityZeroList.Remove(idBooster);

                // Clears the notification flag only when the removed booster is the one showing
                // it.
                thereAreOneActiveNotification &= currentBoosterWithNotification != idBooster;
            }
            else
            {
                Debug.LogWarning("Booster: '" + idBooster + "' don't found");
            }
        }
    }

    public void UpdateBoosterQuantity(IDBoosterInGp idBooster, int quantity)
    {
        UpdateStuff(idBooster, quantity);

        if (boosterInitialized)
        {
            TryGrantVideo();
        }
    }

    private void UpdateStuff(IDBoosterInGp idBooster, int quantity)
    {
        if (inSceneBoosterTable.ContainsKey(idBooster))
        {
            if (quantity == 0)
            {
                if (!quantityZeroList.Contains(idBooster))
                    quantityZeroList.Add(idBooster);
            }
            else
            {
                if (quantityZeroList.Contains(idBooster))
                {
                    quantityZeroList.Remove(idBooster);

                    // Example: shelf A is at zero and shows the icon; an update to 2 removes A
                    // from the list, hides its icon and frees the slot for the TryGrantVideo that
                    // follows.
                    if (thereAreOneActiveNotification && idBooster == currentBoosterWithNotification)
                    {
                        inSceneBoosterTable[idBooster].Hide();
                        thereAreOneActiveNotification = false;

                        if (OnlyOneVideoPerShelfPerGame)
                        {
                            inSceneBoosterTable.Remove(idBooster);
                        }
                    }
                }
            }
        }
    }

    private void TryGrantVideo()
    {
        if (areVideoActive)
        {
            if (RewardedVideosManager.IsVideoAvailable() && !thereAreOneActiveNotification)
            {
                if (!LimitMaxVideosPerGame || grantedVideos < MaxVideosPerGame)
                {
                    if (quantityZeroList.Count > 0 && Random.Range(0f, 1f) < SingleShelfActivationRate)
                    {
                        IDBoosterInGp target = RandomUtil.Choose<IDBoosterInGp>(quantityZeroList);
                        inSceneBoosterTable[target].Show();
                        currentBoosterWithNotification = target;
                        thereAreOneActiveNotification = true;
                        grantedVideos++;
                    }
                }
            }
        }
    }
}
