/*
 * Base for views that fly several pooled containers at once and treat the whole flight as one
 * animation. Initialize fetches the "CollectEffectContainerPond" pool and zeroes the counter.
 * Subclasses call CheckIfCollectionLikeAnimationStarted before adding travellers with
 * AddNumesInTravel, and route each finished path to OnPathCompleted. The numesInTravel counter
 * links these steps: the start signal and Waller.AnimationStarted fire only when it is zero, and
 * the end pair fires when a completion brings it back to zero.
 */
using UnityEngine;
using PathologicalGames;

public abstract class BaseCollectionLikeAnimationView : strange.extensions.mediation.impl.View {

    protected IDAnimations animationId;
    /// <summary>
    /// Count of containers still flying; zero means no collect animation is running.
    /// </summary>
    int numesInTravel;

    PathologicalGames.SpawnPool containerPond;

    [Inject]
    public InternalAnimationStartedDDDSignal internalAnimationStartedDddSignal { get; set; }

    [Inject]
    public InternalAnimationEndedDDDSignal internalAnimationEndedDddSignal { get; set; }

    public virtual void Initialize() {
        containerPond = PoolManager.Pools["CollectEffectContainerPond"];
        numesInTravel = 0;
    }

    protected GameObject CreateContainer() {
        GameObject ballon = containerPond.Spawn("CollectEffectContainerGO").gameObject;
        return ballon;
    }

    protected void DestroyContainer(GameObject container) {
        containerPond.Despawn(container.transform); 
    }

    protected void OnPathCompleted() {
        // Decrementing before the check makes the last container (counter 1 to 0) the one that
        // dispatches the end.
        numesInTravel--;
        if (IsCollectionLikeAnimationEnded()) {
            Waller.AnimationEnded(animationId);
            internalAnimationEndedDddSignal.Dispatch(animationId);
        }
    }

    protected void AddNumesInTravel(int numesInTravel) {
        this.numesInTravel += numesInTravel;
    }

    /// <summary>
    /// Ritorna vero se l'animazione è iniziata solo quando l'animazione è finita e poi ricomincio ora
    /// </summary>
    protected bool CheckIfCollectionLikeAnimationStarted() {
        bool animationStarted = false;
        // A call while containers are still flying returns false and dispatches nothing, so
        // overlapping batches share one start/end pair.
        if (numesInTravel == 0) {
            internalAnimationStartedDddSignal.Dispatch(animationId);
            animationStarted = true;
            Waller.AnimationStarted(animationId);
        }
        return animationStarted;
    }

    protected bool IsCollectionLikeAnimationEnded() {
        return numesInTravel == 0;
    }
}
