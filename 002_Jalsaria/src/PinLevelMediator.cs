/*
 * Forwards four int signals to PinLevelView: placing the pin directly, animating the pin to a
 * level, scrolling the map panel toward a level, and jumping the panel there. OnRegister calls the
 * view's init and subscribes all four handlers. OnRemove unsubscribes the same four, so a removed
 * view gets no further calls. Each handler passes its int on unchanged.
 */
using ObreMex;
using strange.extensions.mediation.impl;

public class PinLevelMediator : Mediator
{
    [Inject]
    public PinLevelView pinLevelView { get; set; }

	[Inject]
	public SetInitialPinLevelPositionDDDSignal setInitialPinLevelPositionDddSignal { get; set; }

	[Inject]
	public MovePinToLevelPositionDDDSignal movePinToLevelPositionDddSignal { get; set; }

	[Inject]
	public ScrollFocusCameraToLevelNumberDDDSignal scrollFocusCameraToLevelNumberDDDSignal { get; set; }

	[Inject]
	public SetDirectlyFocusCameraToLevelNumberDDDSignal setDirectlyFocusCameraToLevelNumberDDDSignal { get; set; }



	public override void OnRegister()
    {
		pinLevelView.init();

        setInitialPinLevelPositionDddSignal.AddListener(setInitialLevelPinPosition);

	    movePinToLevelPositionDddSignal.AddListener(movePinToNextLevelPosition);

		scrollFocusCameraToLevelNumberDDDSignal.AddListener(scrollFocusCamera);

		setDirectlyFocusCameraToLevelNumberDDDSignal.AddListener(setDirectlyFocus);
	}

    public override void OnRemove()
    {
        setInitialPinLevelPositionDddSignal.RemoveListener(setInitialLevelPinPosition);
		movePinToLevelPositionDddSignal.RemoveListener(movePinToNextLevelPosition);
		scrollFocusCameraToLevelNumberDDDSignal.RemoveListener(scrollFocusCamera);
		setDirectlyFocusCameraToLevelNumberDDDSignal.RemoveListener(setDirectlyFocus);
	}

    void setInitialLevelPinPosition(int ctp)
	{
	    // Snaps the pin under that level's placeholder with no tween and still dispatches the
	    // movement-finished signal.
	    pinLevelView.setPinTo(ctp);
	}

	void movePinToNextLevelPosition(int newCtp)
	{
		pinLevelView.movePinToNextLevelPosition(newCtp);
	}

	/// <summary>
	/// A value of -2 reaches the view unchanged; the view resolves it to the current progress
	/// level.
	/// </summary>
	void scrollFocusCamera(int levelNumber)
	{
		pinLevelView.scrollFocusCameraToLevelNumber(levelNumber);
	}

	void setDirectlyFocus(int levelNumber)
	{
		pinLevelView.setDirectlyFocusCameraToLevelNumber(levelNumber);
	}
}
