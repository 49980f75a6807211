/*
 * Relays each ExecuteAttackToBossAnimationDDDSignal dispatch, with its list of AttackToBossInfo,
 * to the view's ExecuteAttackToBossAnimation. The view is initialised before the listener is
 * attached, and the listener is detached when the mediator is removed.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;

public class AttackToBossAnimationManagerMediator : Mediator
{
    [Inject]
    public AttackToBossAnimationManagerView attackToBossAnimationManagerView { get; set; }

    [Inject]
    public ExecuteAttackToBossAnimationDDDSignal executeAttackToBossAnimationDddSignal { get; set; }

    public override void OnRegister()
    {
        attackToBossAnimationManagerView.Init();
        executeAttackToBossAnimationDddSignal.AddListener(ExecuteAttackAnimation);
    }
    public override void OnRemove()
    {
        executeAttackToBossAnimationDddSignal.RemoveListener(ExecuteAttackAnimation);
    }

    void ExecuteAttackAnimation(List<AttackToBossInfo> attackToBossInfo)
    {
        attackToBossAnimationManagerView.ExecuteAttackToBossAnimation(attackToBossInfo);
    }
}
