/*
 * Links the paintbrush view to the game. It turns collisions with a box or a gate into the
 * matching signal, passing the tool's data and this mediator. Commands then call back useThePower
 * to animate the recolor, or backToParent when the tool cannot act.
 */
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;

public class PaintbrushMediator : Mediator, IMTmediator
{
	public PaintbrushMediator ()
	{
	}

	[Inject]
	public PaintbrushView paintbrushView
	{
		get;
		set;
	}

	[Inject]
	public PaintbrushUseSignal PaintbrushUseSignal{
		get;
		set;
	}

	[Inject]
	public PaintbrushGateUsageSignal paintbrushGateUsageSignal
	{
		get;
		set;
	}

	override public void OnRegister()
	{
		paintbrushView.init();
		// The same handler references are removed in OnRemove, so the two lists must stay matched.
		paintbrushView.commonMtBehavior.iCollidedWithBox.AddListener(tryToUseMagicTool);
		paintbrushView.commonMtBehavior.iCollidedWithGate.AddListener(tryUseInGate);
	}

	override public void OnRemove()
	{
		paintbrushView.commonMtBehavior.iCollidedWithBox.RemoveListener(tryToUseMagicTool);
		paintbrushView.commonMtBehavior.iCollidedWithGate.RemoveListener(tryUseInGate);
	}

	private void tryToUseMagicTool()
	{
		// The mediator passes itself so the command can call useThePower or powerCannotBeUsed on
		// it.
		PaintbrushUseSignal.Dispatch (paintbrushView.commonMtBehavior.movingMtTo, this);
	}

	private void tryUseInGate()
	{
		paintbrushGateUsageSignal.Dispatch(paintbrushView.commonMtBehavior.movingMtTo, this);
	}

	public void useThePower (NumeModel newNume)
	{
		paintbrushView.ChangeColorNume (newNume);
	}

	public void backToParent()
	{
		paintbrushView.commonMtBehavior.BackToParentPosition ();
	}

	public void powerCannotBeUsed(){
		backToParent ();
	}

	public void useThePower (IMTPowerParam powerParam){
		// The cast throws if the parameter is not a PaintbrushPowerParam.
		useThePower (((PaintbrushPowerParam)powerParam).NumeWithNewColor);
	}
}
