/*
 * Animates the pin to the current progress level and scrolls the map toward it; -2 tells the view
 * to resolve current progress itself.
 */
using strange.extensions.command.impl;

public class UpdatePinLevelPositionCommand : Command
{

	[Inject]
	public ITrippyLevelProgressModel levelProgressModel {get; set;}

	[Inject]
	public MovePinToLevelPositionDDDSignal movePinToLevelPositionDddSignal{get;set;}

	[Inject]
	public ScrollFocusCameraToLevelNumberDDDSignal scrollFocusCameraToLevelNumberDDDSignal{get;set;}
	
	public override void Execute ()
	{
		int levelNumberToSet = levelProgressModel.CtpLevelNumber;

		movePinToLevelPositionDddSignal.Dispatch(levelNumberToSet);
		scrollFocusCameraToLevelNumberDDDSignal.Dispatch(-2);
	}
}
