/*
 * Drives one pooled collect container. Initialize places it at the start and picks the color's
 * rotation clip. SetSpriteColor and SetNumber set the sorting order and attach a digit object
 * under the first child. SetOnCompleteCallback arms the end handler. StartAnimation hides the
 * digit, pulses the scale over 0.75 s, spins the clip and runs a Catmull-Rom local path of the
 * same length, passing this GameObject to the callback when the path ends. OnDespawned resets this
 * state for reuse.
 */
using UnityEngine;
using System;
using DG.Tweening;

/// <summary>
/// Questa classe gestisce l'animazione degli "effetti raccolta" di una singola pallina.
/// </summary>
public class CollectAnimationContainer : MonoBehaviour, ICollectAnimationContainer {

    const int NUMBER_FICO_ORDER = 0;
    Transform number_PH;
    
    tk2dSpriteAnimationClip rotationClip;

    Vector3[] path;

    bool callBackRequested;
    Action<GameObject, object> onPathComplete;
    object callBackParams;

    tk2dSprite numeSprite;
    tk2dSpriteAnimator animator;
    bool numberSetted;
    int numeNumber;

    void Awake() {
        animator = GetComponentInChildren<tk2dSpriteAnimator>();
        numeSprite = animator.transform.GetComponent<tk2dSprite>();
        // The digit holder is found by child index, so the prefab must keep it as the first child.
        number_PH = transform.GetChild(NUMBER_FICO_ORDER);
    }
    
    /// <summary>
    /// Viene chiamato sempre quando un oggetto viene posizionato in una Poll
    /// </summary>
    public void OnDespawned() {
        GetComponentInChildren<tk2dSpriteAnimator>().StopAndResetFrame();
        transform.rotation = new Quaternion(0, 0, 0, 0);
        transform.localScale = Vector3.one;
        // Clearing the flag keeps a reused container from calling an earlier owner's callback
        // unless SetOnCompleteCallback is called again.
        callBackRequested = false;
        // A digit object is handed back only when SetNumber actually created one.
        if (numberSetted) {
            NumberGOsCreator.getIstance().DespawnNumber(numeNumber, number_PH.GetChild(0));
            numberSetted = false;
        }
        // Reactivates the holder that StartAnimation hid, ready for the next spawn.
        number_PH.gameObject.SetActive(true);
    }

    public void Initialize(GameColors color, Vector3 startPosition, Vector3[] path) {
        transform.position = startPosition;
        this.path = path;

        string colorRotation = ColorBijector.getTk2dAnimationNameOfRotationFromColor(color);
        rotationClip = animator.GetClipByName(colorRotation);
    }

    public void SetSpriteColor(int orderInLayer) {
        numeSprite.SortingOrder = orderInLayer;
        // Play followed by Stop shows the color clip's first frame without spinning it yet.
        animator.Play(rotationClip);
        animator.Stop();
    }

    public void SetNumber(int number, int orderInLayer) {
        numberSetted = true;
        numeNumber = number;
        NumberGOsCreator.getIstance().CreateAndPutNumber(number, number_PH, "CollectNumes", orderInLayer, NumberGOsCreator.DigitColor.WHITE);
    }

    public void SetOnCompleteCallback(Action<GameObject, object> onPathComplete, object callBackParams) {
        this.onPathComplete = onPathComplete;
        this.callBackParams = callBackParams;
        callBackRequested = true;
    }

    public void StartAnimation() {
        number_PH.gameObject.SetActive(false);
        // Two 0.375 s steps, growing to 1.4 and then shrinking to 0.5, span the same 0.75 s as the
        // path.
        DOTween.Sequence().Append(transform.DOScale(new Vector3(1.4f, 1.4f), 0.375f)).Append(transform.DOScale(new Vector3(0.5f, 0.5f), 0.375f));
        
        animator.Play(rotationClip);
        // Only with the flag set does the path tween get an OnComplete; otherwise nothing reports
        // the arrival.
        if (callBackRequested) {
            transform.DOLocalPath(path, 0.75f, PathType.CatmullRom, PathMode.Full3D, 10).OnComplete(() => onPathComplete(gameObject, callBackParams));
        }
        else {
            transform.DOLocalPath(path, 0.75f, PathType.CatmullRom, PathMode.Full3D, 10);
        }

    }


}
