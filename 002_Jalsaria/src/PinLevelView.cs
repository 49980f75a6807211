/*
 * Places the level-map pin and scrolls the long map panel to bring a level's placeholder into
 * view. Placeholders are found by the names PinLevelPH_NameBijector builds. Each placement
 * reparents the pin, zeroes its position and dispatches the movement-finished signal. Start places
 * the pin at current progress and, for levels above 1, jumps the panel there.
 */
using DG.Tweening;
using ObreMex;
using strange.extensions.mediation.impl;
using UnityEngine;

public class PinLevelView : View
{
	Transform longScreen;
	public PinLevelView()
	{
	}

    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }

	[Inject]
	public PinMovementFinishedDDDSignal pinMovementFinishedDDDSignal {get;set;}

	LerpMover lerpMoverLongScreen;

	int destinationLevelNumber = 0;

	string pinPH_Name;
	Transform pinPHGO;
	Vector2 positionToFocusOn;

	/// <summary>
	/// While this is true, scroll focusing jumps instead of lerping; Start clears it and
	/// resetPinPosition sets it again.
	/// </summary>
	bool firstAppOpening = true;

	protected override void Awake()
	{
		base.Awake();
		longScreen = GameObject.Find("LONG_SCREEN_PANEL").transform;
	}

	public void init()
	{
	}

	protected override void Start()
	{
		base.Start();

		lerpMoverLongScreen = longScreen.GetComponent<LerpMover>();

		int ctp = trippyLevelProgressModel.CtpLevelNumber;
		setPinTo(ctp);
		if (ctp > 1) // dopo aver settato la camera a zero, la faccio salire al livello giusto
		{
			setDirectlyFocusCameraToLevelNumber(ctp);
		}
		firstAppOpening = false;
	}

	public void movePinToNextLevelPosition(int newCtp)
	{
        string levelPHstring = PinLevelPH_NameBijector.GetPinLevelPHNameFromNumber(newCtp);
        Transform newPinLevelPH = GameObject.Find(levelPHstring).transform;

        // Tweens for 0.5 seconds toward the placeholder; only on completion does it reparent the
        // pin and signal that the move has finished.
        transform.DOLocalMove(newPinLevelPH.position - transform.position, 0.5f).SetEase(Ease.InOutCubic).OnComplete(
	        () => { setPinTo(newPinLevelPH); }
        );
	}

	public void setPinTo(Transform newPinPH)
	{
	    transform.SetParent(newPinPH);
	    transform.localPosition = Vector3.zero;

		pinMovementFinishedDDDSignal.Dispatch();
	}

	public void setPinTo(int ctp)
	{
	    string levelPHstring = PinLevelPH_NameBijector.GetPinLevelPHNameFromNumber(ctp);
	    Transform currentLevelPH = GameObject.Find(levelPHstring).transform;

		setPinTo(currentLevelPH);
	}

	public void scrollFocusCameraToLevelNumber(int levelNumber)
	{
		commonOperationsToSetCamera(levelNumber);

		// Scrolls only when the target y is below the panel's current y, so this method never
		// moves the panel the other way.
		if(positionToFocusOn.y < longScreen.position.y)
		{
			if(firstAppOpening)
				longScreen.position = positionToFocusOn;
			else
				lerpMoverLongScreen.StartLerping(longScreen.position, positionToFocusOn);
		}
	}

	public void setDirectlyFocusCameraToLevelNumber(int levelNumber)
	{
		commonOperationsToSetCamera(levelNumber);

		longScreen.position = positionToFocusOn;
	}

	void commonOperationsToSetCamera(int levelNumber)
	{
		// -2 stands for the current progress level; any other value is used as given.
		if(levelNumber == -2)
			destinationLevelNumber = trippyLevelProgressModel.CtpLevelNumber;
		else
			destinationLevelNumber = levelNumber;

		pinPH_Name = PinLevelPH_NameBijector.GetPinLevelPHNameFromNumber(destinationLevelNumber);
		pinPHGO = GameObject.Find(pinPH_Name).transform;

		// Keeps x and shifts y by the placeholder's world y; for example, a panel at y 0 and a
		// placeholder at y 500 give a focus y of -500.
		positionToFocusOn = new Vector2(longScreen.position.x, longScreen.position.y - pinPHGO.position.y);
	}

	public void resetPinPosition()
	{
		firstAppOpening = true;
	}
}
