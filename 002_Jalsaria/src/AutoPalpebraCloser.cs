/*
 * Makes a character's eyelids close again and again at random intervals while it is active.
 * OnEnable waits 0.25 seconds before checking whether the object is still active; only then does
 * it create a tag and start the loop. Each startExecution call closes the eyelids through
 * palpebraAnimatorCtrl and schedules itself again under that tag, after the delay that call
 * returns. OnDisable kills every job under the tag.
 */
using UnityEngine;
using ObreMex.SuperInvoke;
using SuperInvokeTag = ObreMex.SuperInvoke.SuperInvokeTag;

public class AutoPalpebraCloser : MonoBehaviour {
    public PalpebraAnimatorCTRL palpebraAnimatorCtrl;

    private bool wasActivated;
    private SuperInvokeTag superInvokTag;

    void OnEnable (){
        SuperInvoke.Run (ControlAndActivate, 0.25f);
    }

    void ControlAndActivate (){
        if(gameObject.activeInHierarchy && gameObject.activeSelf) {
            // The tag must exist before startExecution runs, because startExecution schedules the
            // next call under it.
            superInvokTag = SuperInvoke.CreateTag();
            startExecution ();
            wasActivated = true;
        }
    }

    void startExecution () {
        float closingTime = palpebraAnimatorCtrl.closePalpebraRandom ();
        SuperInvoke.Run (startExecution, closingTime, superInvokTag);
    }

    /// <summary>
    /// The guard skips Kill when the delayed check never created a tag.
    /// </summary>
    void OnDisable () {
        if(wasActivated)
            SuperInvoke.Kill(superInvokTag);
    }

}
