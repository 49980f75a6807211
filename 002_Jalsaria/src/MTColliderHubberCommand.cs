using strange.extensions.command.impl;

/// <summary>
/// Routes a released magic tool by the tag of the object it landed on, as NumeHubberCommand does
/// for tiles; any tag not listed throws, so a new drop target needs its own case here.
/// </summary>
public class MTColliderHubberCommand : Command
{
	[Inject]
	public MovingMT_TO movingMtTo { get; set; }

	[Inject]
	public MTCollidedWithCestinoSignal mtCollidedWithCestinoSignal { get; set; }

	[Inject]
	public MTCollidedWithGuantoSignal mtCollidedWithGuantoSignal { get; set; }

	[Inject]
	public ElementCollidedWithCestinoInvisibleBuyButtonDDDSignal elementCollidedWithCestinoInvisibleBuyButtonDddSignal { get; set; }

	[Inject]
	public ElementCollidedWithGuantoInvisibleBuyButtonDDDSignal elementCollidedWithGuantoInvisibleBuyButtonDddSignal { get; set; }

	public override void Execute()
	{
		CommonMTBehavior mt = movingMtTo.CommonMTBehavior;

		switch (movingMtTo.ArrivingGO.tag)
		{
			case "Box":
				// The tool's own mediator listens and sends its use signal.
				mt.collidedWithBoxMethod();
				break;
			case "Gate":
				// Only the tools usable on the gate have a mediator listening for it; the others go
				// back home.
				if (movingMtTo.GateUsage)
				{
					mt.collidedWithGateMethod();
				}
				else
				{
					mt.BackToParentPosition();
				}
				break;
			case "Cestino":
				mtCollidedWithCestinoSignal.Dispatch(movingMtTo);
				break;
			case "Guanto":
				mtCollidedWithGuantoSignal.Dispatch(movingMtTo);
				break;
			case "CestinoBuyButton":
				// The tool is sent back first, then the buy signal fires, so it never stays on the
				// button.
				mt.BackToParentPosition();
				elementCollidedWithCestinoInvisibleBuyButtonDddSignal.Dispatch();
				break;
			case "GuantoBuyButton":
				mt.BackToParentPosition();
				elementCollidedWithGuantoInvisibleBuyButtonDddSignal.Dispatch();
				break;
			default:
				throw new System.Exception("Invalid tag collided GO: " + movingMtTo.ArrivingGO.tag);
		}
	}
}
