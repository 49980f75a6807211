/*
 * Listens for box collider state changes and acts only when the view's TargetBox GameObject has
 * the same name as the IDBoxes value's ToString, so that box must be named exactly after the enum
 * member. ON enables the view's collider and any other state disables it. Init runs before the
 * listener is added.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.mediation;

public class FastBoxingMediator : Mediator
{
    [Inject]
    public FastBoxingView fastBoxingView { get; set; }

    [Inject]
    public BoxColliderStateChangedDDDSignal boxColliderStateChangedDddSignal { get; set; }

    public override void OnRegister()
    {
        fastBoxingView.Init();

        boxColliderStateChangedDddSignal.AddListener(OnBoxColliderStateChanged);
    }

    public override void OnRemove()
    {
        boxColliderStateChangedDddSignal.RemoveListener(OnBoxColliderStateChanged);
    }

    private void OnBoxColliderStateChanged(IDBoxes boxName, ToggleState newState)
    {
        if (fastBoxingView.TargetBox.name == boxName.ToString())
        {
            fastBoxingView.ChangeColliderState(newState == ToggleState.ON);
        }
    }
}
