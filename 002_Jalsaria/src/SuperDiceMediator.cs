/*
 * Connects a super dice view to its use signal. When the shared behavior on the same object
 * reports a collision with a box, the mediator dispatches the tool's move target together with
 * itself. Whoever handles that signal then calls back to play the visual effect or to return the
 * tool.
 */
using strange.extensions.mediation.impl;
using UnityEngine.Events;
using strange.extensions.injector.api;

public class SuperDiceMediator : Mediator, IMTmediator
{
	private CommonMTBehavior commonMtBehavior;
	
	[Inject]
    public SuperDiceView superDiceView { get; set; }

    [Inject]
    public SuperDiceSideUseSignal superDiceSideSignal { get; set; }
    
    public override void OnRegister()
    {
	    superDiceView.Init();
	    // The cached behavior is used by every later member, including OnRemove, which
	    // unsubscribes from the same event.
	    commonMtBehavior = GetComponent<CommonMTBehavior>();
	    commonMtBehavior.iCollidedWithBox.AddListener(tryToUseMagicBall);
    }

    public override void OnRemove()
    {
	    commonMtBehavior.iCollidedWithBox.RemoveListener(tryToUseMagicBall);
    }

    private void tryToUseMagicBall() {
	    superDiceSideSignal.Dispatch(commonMtBehavior.movingMtTo, this);
    }

    public void backToParent() {
	    commonMtBehavior.BackToParentPosition();
    }

    public void powerCannotBeUsed() {
	    backToParent();
    }

	public void useThePower(IMTPowerParam powerParam) {
		// A direct cast, so any other IMTPowerParam type throws InvalidCastException here.
		SuperDicePowerParam tempPowerParam = (SuperDicePowerParam) powerParam;
		superDiceView.UseThePowerVisually(tempPowerParam.idSideOfUse, tempPowerParam.boxesToChange, tempPowerParam.newNumberOfSide, tempPowerParam.boxToHit);
    }
}
