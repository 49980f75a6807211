/*
 * Connects the balloon view to the use flow: OnRegister initializes the view and listens for its
 * box collision, and the collision dispatches BalloonUseSignal with the movement target and this
 * mediator so the handler can call back into it.
 */
using strange.extensions.mediation.impl;


public class BalloonMediator : Mediator, IMTmediator
{
    [Inject]
    public BalloonView balloonView
    {
        get;
        set;
    }

    [Inject]
    public BalloonUseSignal balloonUseSignal
    {
        get;
        set;
    }

    public override void OnRegister()
    {
        balloonView.init();
        balloonView.commonMtBehavior.iCollidedWithBox.AddListener(tryToUseMagicBall);
    }

    public override void OnRemove()
    {
        balloonView.commonMtBehavior.iCollidedWithBox.RemoveListener(tryToUseMagicBall);
    }

    void tryToUseMagicBall()
    {
        balloonUseSignal.Dispatch(balloonView.commonMtBehavior.movingMtTo, this);
    }

	public void backToParent()
	{
		balloonView.commonMtBehavior.BackToParentPosition();
	}

	public void useThePowerVisually(){}

	public void powerCannotBeUsed()
	{
		backToParent();
	}

	public void useThePower(IMTPowerParam powerParam){
        // The cast expects a BalloonPowerParam; any other IMTPowerParam type throws
        // InvalidCastException.
        BalloonPowerParam p = (BalloonPowerParam)powerParam;
        balloonView.eraseTheNume(p.idBoxOfUse);
	}
}
