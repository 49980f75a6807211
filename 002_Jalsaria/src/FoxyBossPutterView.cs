/*
 * Spawns the Foxy boss for a given evil character by loading its prefab from Resources and
 * parenting it under this object. It then moves this object to its start height, adds the
 * offensive behaviour and announces that the boss is in the scene.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

public class FoxyBossPutterView : View
{
    [Inject]
    public FoxyBossInSceneSettedDDDSignal foxyBossInSceneSettedDDDSignal { get; set; }

    public void Init()
    {
        
    }

    public void SetFoxyBossInScene(IDCharacters IdChar)
    {
        switch (IdChar)
        {
            case IDCharacters.MR_BEEN_EVIL:
                InstantiateFoxyBoss("GP_Resos/Characters/MR_BEEN_EVIL");
                break;
            case IDCharacters.MOONIEMAN_EVIL:
                InstantiateFoxyBoss("GP_Resos/Characters/MOONIEMAN_EVIL");
                break;
            case IDCharacters.VAMPY_MAN_EVIL:
                InstantiateFoxyBoss("GP_Resos/Characters/VAMPY_MAN_EVIL");
                break;
            case IDCharacters.JOHN_ONE_EYE_EVIL:
                InstantiateFoxyBoss("GP_Resos/Characters/JOHN_ONE_EYE_EVIL");
                break;
            case IDCharacters.JUSTY_MAN_EVIL:
                InstantiateFoxyBoss("GP_Resos/Characters/JUSTY_MAN_EVIL");
                break;
            // Any other character id throws, so no boss is spawned and the in-scene signal is not
            // sent.
            default:
                throw new Exception("Invalid foxy box setted: " + IdChar);
        }
    }

    private void InstantiateFoxyBoss(string resourcePath)
    {
        var gameObj = Instantiate(Resources.Load<GameObject>(resourcePath)).transform;
        // The prefab's local position is reused as its world position under this parent. Moving
        // the parent afterwards carries the boss along by the same offset.
        var old = gameObj.localPosition;
        gameObj.SetParent(transform);
        gameObj.position = old;
        transform.position = AdjustPosition();
        gameObj.gameObject.AddComponent<FoxyBossOffensiveView>();
        foxyBossInSceneSettedDDDSignal.Dispatch();
    }

    private Vector3 AdjustPosition()
    {
        Vector2 vector = CameraHelper.getCurrentCanvasSize();
        
        // x is 0 and y is the canvas height plus 5, so a height of 10 gives y 15.
        float newY = 0 + vector.y + 5; 
        return new Vector3(0, newY);
    }
}
