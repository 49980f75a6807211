using strange.extensions.mediation.impl;
using UnityEngine;
using DG.Tweening;


/// <summary>
/// Base view for a goal icon during play; subclasses override entry and reached behaviour.
/// </summary>
public class TargetInGpView : View,ITargetInGpView {

    /// <summary>
    /// Seconds the check mark takes to grow to full size when a goal is reached.
    /// </summary>
    protected const float ANIM_COMPLETED_DURATION = 0.3f;

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal {
        get;
        set;
    }

    public TargetInGpView() {
    }

    public virtual void TargetReached() {
        // Relies on a child named "SpuntaGO" in the prefab, scaled up to full size in 0.3 seconds.
        gameObject.transform.FindChild("SpuntaGO").DOScale(Vector3.one, 0.3f);
        PlayTargetReachedSound();
    }

    /// <summary>
    /// Does nothing by default; subclasses supply the entry animation.
    /// </summary>
    public virtual void EnterInScene() {

    }

    protected void PlayTargetReachedSound() {
        PlaySoundFxDddSignal.Dispatch("TargetAchieved");
    }
}
