/*
 * Shows the start-of-game info panel until the player taps or swipes, or until three seconds pass,
 * whichever comes first. Init wires up the gesture handlers and the timers. Both exit paths
 * unsubscribe the handlers before they play the exit animation and dispatch
 * startGameInfoPanelExitFromSceneDDDSignal.
 */
using DG.Tweening;
using HedgehogTeam.EasyTouch;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class StartGameInfoPanelView : View
{
	[Inject]
	public StartGameInfoPanelExitFromSceneDDDSignal startGameInfoPanelExitFromSceneDDDSignal { get; set; }

	[Inject]
	public ToggleStateDDDSignal toggleGOActiveStateDDDSignal { get; set; }







    public TargetInPreplayPutter TargetInPreplayPutter;

    readonly SuperInvokeTag groupID = SuperInvoke.CreateTag();

    private const float ExitDelayTime = 3f;

    public void Init()
    {
        EasyTouch.On_SimpleTap += OnGestureHappened;
        EasyTouch.On_SwipeEnd += OnGestureHappened;

        // Switches the WheelTimer object half a second after Init. This timer runs separately from
        // the exit timeout.
        SuperInvoke.Run(() => { toggleGOActiveStateDDDSignal.Dispatch(GOToggleeName.WheelTimer, ToggleState.SecondState); }, delay: 0.5f);
        SuperInvoke.Run(TimesRunOut, 3f, groupID);
    }

	private void OnGestureHappened(Gesture gestureInfo)
    {
        EasyTouch.On_SimpleTap -= OnGestureHappened;
        EasyTouch.On_SwipeEnd -= OnGestureHappened;
        // Cancels the tagged 3 s timeout so ExitFromScene does not run a second time.
        SuperInvoke.Kill(groupID);
        ExitFromScene();
	}

    void TimesRunOut()
    {
        EasyTouch.On_SimpleTap -= OnGestureHappened;
        EasyTouch.On_SwipeEnd -= OnGestureHappened;
        ExitFromScene();
    }

    void ExitFromScene()
    {
        GetComponent<GeneralPanelAnimatorController>().exitFromScene();
        startGameInfoPanelExitFromSceneDDDSignal.Dispatch();
    }
}
