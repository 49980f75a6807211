/*
 * Connects gameplay signals to AFKPlayerWarner. When a level starts, checking is turned on at
 * once, or on tutorial levels only after the tutorial ends. Each time the player may move the AFK
 * timer restarts, a move pauses it, and reaching the goal turns checking off.
 */
using strange.extensions.mediation.impl;

public class AFKPlayerWarnerMediator : Mediator {
    
    /// <summary>
    /// Set only when the tutorial-ended listener is added, so OnRemove removes that listener only
    /// when it was actually registered.
    /// </summary>
    bool isTutorialEndedListened;

	#region EXTERNALS

    [Inject]
	public AFKPlayerWarner   afkPlayerWarner { get; set; }

	//external
	[Inject]
	public LevelStartedDDDSignal   levelStartedDddSignal { get; set; }

	[Inject]
	public PlayerCanMakeAMoveFromNowDDDSignal   playerCanMakeAMoveFromNowDDDSignal { get; set; }

	[Inject]
	public PlayerDidAMoveDDDSignal   playerDidAMoveDDDSignal { get; set; }

	[Inject]
	public TutorialEndedDDDSignal   tutorialEndedDddSignal { get; set; }

	[Inject]
	public GPGoalAchievedConsequencesDCDSignal   gpgoalAchievedConsequencesDCDSignal { get; set; }

	[Inject]
	public ILevelSettings levelSettings { get; set; }

    #endregion

	public override void OnRegister()
	{
        afkPlayerWarner.Init();

		playerCanMakeAMoveFromNowDDDSignal.AddListener(PlayerCanMakeAMove);

		playerDidAMoveDDDSignal.AddListener(PlayerDidAMove);

		levelStartedDddSignal.AddListener(OnLevelStarted);

		gpgoalAchievedConsequencesDCDSignal.AddListener(DeactiveAFKPlayerWarner);
	}

	public override void OnRemove()
	{
		levelStartedDddSignal.RemoveListener(OnLevelStarted);

		playerCanMakeAMoveFromNowDDDSignal.RemoveListener(PlayerCanMakeAMove);

		playerDidAMoveDDDSignal.RemoveListener(PlayerDidAMove);

		if (isTutorialEndedListened)
		{
			tutorialEndedDddSignal.RemoveListener(ActiveAFKPlayerWarner);
		}

		gpgoalAchievedConsequencesDCDSignal.RemoveListener(DeactiveAFKPlayerWarner);
	}

	private void OnLevelStarted() {

		// Example: on a tutorial level the warner stays inactive until TutorialEndedDDDSignal
		// fires; on any other level ActiveAFKChecking runs right away.
		if (LevelSettingsDataBanker.IsTutorialLevel(levelSettings.GetCurrentLevelNumber())) {
            tutorialEndedDddSignal.AddListener(ActiveAFKPlayerWarner);
            isTutorialEndedListened = true;
        } else {
            ActiveAFKPlayerWarner();
        }
	}

	private void PlayerCanMakeAMove() {
        afkPlayerWarner.ReStartAFKTimer();
	}

	private void PlayerDidAMove() {
        afkPlayerWarner.PauseAFKTimer();
	}

	private void ActiveAFKPlayerWarner() {
        afkPlayerWarner.ActiveAFKChecking();
	}

	private void DeactiveAFKPlayerWarner() {
		afkPlayerWarner.DeactiveAFKChecking();
	}
}
