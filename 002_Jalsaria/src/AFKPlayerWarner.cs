/*
 * Watches for an idle player. A Timeline sends three AFK warnings through PlayerAFKdDDSignal, a
 * touch pauses or restarts it, and a mediator switches the checking on and off. The timeline and
 * the touch hooks are created in Start, so the public On, Off, Restart and Pause calls need Start
 * to have run first.
 */
using HedgehogTeam.EasyTouch;
using ObreMex.Utils.Async;
using strange.extensions.mediation.impl;

public class AFKPlayerWarner : View {

    /// <summary>
    /// The three deferred tasks are scheduled at 2, 5 and 12 on the timeline and fire AFK_1, AFK_2
    /// and AFK_3 in that order.
    /// </summary>
    private const float TIME_FOR_AFK_1 = 2;
    private const float TIME_FOR_AFK_2 = 5;
    private const float TIME_FOR_AFK_3 = 12;
    private const int TIMELINE_LOOPS_LIMIT = 1;

    private Timeline timeline;

    public AFKPlayerWarner() {
    }

	#region EXTERNALS

	[Inject]
	public PlayerAFKdDDSignal 		   playerAfkdDdSignal { get; set; }

	[Inject]
	public PlayerNotMoreAFKDDDSignal   playerNotMoreAfkdddSignal { get; set; }

    #endregion

    public void Init() { }

    protected override void Start() {
        base.Start();

        timeline = gameObject.AddComponent<Timeline>();
		SetTimeline();
        // Touch listeners are hooked here on static EasyTouch events, and DeactiveAFKChecking or
        // destroying this object unhooks them.
        ActivePlayerInputChecker();
	}

    protected override void OnDestroy() {
        DeactivePlayerInputChecker();
        base.OnDestroy();
    }

    public void ActiveAFKChecking() {
        timeline.On();
    }

    public void DeactiveAFKChecking()
    {
        timeline.Off();

        // This also unhooks the touch listeners, so later touches cannot restart a timeline that
        // was switched off. OnDestroy unhooks them again, which does no harm because removing a
        // handler that is not on a C# event does nothing.
        DeactivePlayerInputChecker();
    }

    public void ReStartAFKTimer() {
        timeline.Restart();
    }

    public void PauseAFKTimer() {
        timeline.Pause();
        playerNotMoreAfkdddSignal.Dispatch();
    }

    private void ReStartAFK(Gesture gesture) {
        timeline.Restart();
    }

    /// <summary>
    /// A finger going down pauses the count and reports the player as active; lifting it, through
    /// ReStartAFK, starts the count over.
    /// </summary>
    private void PauseAFK(Gesture gesture) {
        timeline.Pause();

	    playerNotMoreAfkdddSignal.Dispatch();
    }

    private void AFKTimeReached(AFKSeverity severiry) {
        playerAfkdDdSignal.Dispatch(severiry);
    }

    private void SetTimeline() {

		timeline.SetCyclesLimit (TIMELINE_LOOPS_LIMIT);
		timeline.SetTimelineEvents (new DefferedTask[] {
            new DefferedTask(() => AFKTimeReached(AFKSeverity.AFK_1), TIME_FOR_AFK_1),
            new DefferedTask(() => AFKTimeReached(AFKSeverity.AFK_2), TIME_FOR_AFK_2),
			new DefferedTask(() => AFKTimeReached(AFKSeverity.AFK_3), TIME_FOR_AFK_3),
		});
	}

    private void ActivePlayerInputChecker() {
        EasyTouch.On_TouchStart += PauseAFK;
        EasyTouch.On_TouchUp += ReStartAFK;
     }

    private void DeactivePlayerInputChecker() {
        EasyTouch.On_TouchStart -= PauseAFK;
    	EasyTouch.On_TouchUp -= ReStartAFK;
	}
}
