/*
 * Animates a collected item of one color from a start position along a path. Initialize, the
 * sprite and number setters and the on-complete callback prepare it, and StartAnimation starts it.
 */
using System;
using UnityEngine;

public interface ICollectAnimationContainer {

    void Initialize (GameColors color, Vector3 startPosition, Vector3[] path);
    void SetSpriteColor (int orderInLayer);
    void SetNumber (int number, int orderInLayer);
    void SetOnCompleteCallback (Action<GameObject, object> onPathComplete, object callBackParams);
    void StartAnimation ();

}
