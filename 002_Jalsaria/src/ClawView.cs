/*
 * View for the claw, which lets one nume be dragged to another box. makeItMovable turns off the
 * collider, switches claw mode on, makes the collided nume draggable, subscribes to its move event
 * and parents the claw above it. When the nume moves, onNumeActuallyMoved unsubscribes, resets the
 * nume's animation, destroys the claw, ends the Waller animation after a short delay and switches
 * claw mode off. OnDespawned restores the collider and animator for reuse.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ClawView : View {
    #region constants

    /// <summary>
    /// Delay in seconds before AnimationEnded, leaving time for the nume to settle into its new
    /// box.
    /// </summary>
    private const float TIME_4_ANIM_PLACING_NUME_ON_NEW_BOX = 0.1f;

    #endregion

    #region signals

    [Inject]
    public ClawModeOnDCDSignal clawModeOnSignal { get; set; }

    [Inject]
    public ClawModeOffSignal clawModeOffSignal { get; set; }

    #endregion

    #region signals

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }

    #endregion

    #region private fields

    internal CommonMTBehavior commonMtBehavior;
    private FullNumeView numeToMove;

    #endregion

    #region interface

    public void init() {
        commonMtBehavior.IdMagicTool = IDMagicTools.CLAW;
    }

    #endregion

    #region monobehaviour functions

    protected override void Awake() {
        base.Awake();
        commonMtBehavior = GetComponent<CommonMTBehavior>();
    }

    /// <summary>
    /// Undoes makeItMovable's collider change and the animator switch from setMtAboveNumeNow, so a
    /// reused claw starts ready.
    /// </summary>
    private void OnDespawned() {
        GetComponent<Collider2D>().enabled = true;
        commonMtBehavior.enableMasterAnimator();
    }

    #endregion

    #region private functions

    internal void makeItMovable() {
        GetComponent<Collider2D>().enabled = false;
        clawModeOnSignal.Dispatch();

        numeToMove = commonMtBehavior.GetFullNumeViewOfNumeLastBoxCollided();
        numeToMove.MakeMeDraggable();
        numeToMove.numeBehaviorState = NumeMovingStates.ON_BOARD;
        numeToMove.numeChangedItsPosition.AddListener(onNumeActuallyMoved);
        // Gives the nume the claw's origin so the move is tracked as coming from the claw.
        numeToMove.numeOrigin = commonMtBehavior.mtOrigin;
        numeToMove.setAnimatorTrigger("MoveOneNume_Stallo");

        setMtAboveNumeNow();
    }

    private void setMtAboveNumeNow() {
        Waller.AnimationStarted(IDAnimations.MT8_CLAW_WHOLE_PROCESS);
        commonMtBehavior.disableMasterAnimator();
        // As a child of the nume, the claw follows it while it is dragged, 17.3 local units above
        // it.
        transform.SetParent(numeToMove.transform);
        transform.localPosition = new Vector3(0, 17.3f);
        transform.DOScale(new Vector3(1.2f, 1.2f), .2f);
    }

    private void onNumeActuallyMoved() {
        playSoundFxDDDSignal.Dispatch("ClawMoveNume");
        // Unsubscribing means a later move of the same nume does not run this again.
        numeToMove.numeChangedItsPosition.RemoveListener(onNumeActuallyMoved);
        numeToMove.setAnimatorTrigger("ToIdle_Stallo");

        commonMtBehavior.DestroyTheMt();
        SuperInvoke.Run(
            () => { Waller.AnimationEnded(IDAnimations.MT8_CLAW_WHOLE_PROCESS); },
            TIME_4_ANIM_PLACING_NUME_ON_NEW_BOX
        );
        clawModeOffSignal.Dispatch();
    }

    #endregion
}
