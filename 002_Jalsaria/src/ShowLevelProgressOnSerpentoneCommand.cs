/*
 * Updates the SERPENTONE level map after a level result arrives and picks which panel, if any,
 * follows. Execute turns fast touch off for LITTLE_DELAY_BEFORE_PANEL_TO_SHOW and sorts the result
 * into one of three cases. It then branches on whether the played level is 80. A CTP pass
 * refreshes the pallino state of the played level and the next one. It then moves the pin and
 * camera to the CTP level read at construction. Once the pin has finished, it shows a reward
 * panel, a review prompt or the next pre-play panel. A repeat win refreshes one pallino; a failure
 * refocuses the camera and shows the lives panel when no lives remain.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using ObreMex.SuperInvoke;

public class ShowLevelProgressOnSerpentoneCommand : Command{

	const float LITTLE_DELAY_BEFORE_PANEL_TO_SHOW = 0.35f;
	[Inject] public LevelPlayedProgressInfoTO levelPlayedProgressInfoTo { get; set; }
	[Inject] public MovePinToLevelPositionDDDSignal movePinToLevelPositionDddSignal { get; set; }
	[Inject] public ScrollFocusCameraToLevelNumberDDDSignal scrollFocusCameraToLevelNumberDDDSignal { get; set; }
	[Inject] public UpdatePallinoVisualStateDDDSignal updatePallinoVisualStateDDDSignal { get; set; }
    [Inject] public ITrippyLevelProgressModel levelProgressModel { get; set; }
	[Inject] public SetDirectlyFocusCameraToLevelNumberDDDSignal setDirectlyFocusCameraToLevelNumberDDDSignal { get; set; }
	[Inject] public ShowPrePlayPanelDynamicSignal showPrePlayPanelDynamicSignal { get; set; }
	[Inject] public ShowPanelSignal showPanelSignal { get; set; }
	[Inject] public PinMovementFinishedDDDSignal pinMovementFinishedDDDSignal { get; set; }
	[Inject] public ILivesModel livesModel { get; set; }
	[Inject] public ShowLivesPanelDynamicSignal showLivesPanelDynamicSignal { get; set; }
	[Inject] public ShowAskForReviewPanelSignal showAskForReviewPanelSignal { get; set; }
    [Inject] public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }
	
	/// <summary>
	/// Copied from the progress model in Postor and used as the pin and camera target.
	/// </summary>
	int ctpLevelNumber;
	CaseLevelPlayed caseLevelPlayed;

	/// <summary>
	/// Reads CtpLevelNumber once, after injection and before Execute. Later changes to the model
	/// are not seen by this command.
	/// </summary>
	[PostConstruct]
	public void Postor() {
		ctpLevelNumber = levelProgressModel.CtpLevelNumber;
	}
	
	public override void Execute() {
        toggleTouch4PFastSignal.Dispatch(ToggleState.OFF);
        // Touch comes back on after 0.35 s whichever branch runs below; the panels use the same
        // delay.
        SuperInvoke.Run(()=> {toggleTouch4PFastSignal.Dispatch(ToggleState.ON);}, LITTLE_DELAY_BEFORE_PANEL_TO_SHOW);

		// Level 80 only refreshes pallino state. It never moves the pin or opens reward, review or
		// pre-play panels; only the lives panel can still appear on failure.
		if(levelPlayedProgressInfoTo.levelPlayedNumber == 80)
			updateSerpeStatusAfterLastLevelPlayed();
		else
			UpdateSerpeStatusAndSpostamentoPinAndShowingPanels();
	}

	void UpdateSerpeStatusAndSpostamentoPinAndShowingPanels(){
		setCaseLevelPlayed();

		switch(caseLevelPlayed){
			// For example, passing CTP level 12 refreshes pallino 12 and 13, then moves the pin to
			// the ctpLevelNumber captured in Postor.
			case CaseLevelPlayed.C1_LEVEL_PASSED_CTP: 
				updatePallinoVisualStateDDDSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber);
				updatePallinoVisualStateDDDSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber+1);
				levelPassedWasCTPOperations();
			break;
			case CaseLevelPlayed.C2_LEVEL_PASSED_NOT_CTP_ALREADY_WON: 
				updatePallinoVisualStateDDDSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber);
				levelPassedWasAlreadyWonNotCTPOperations();
			break;
			case CaseLevelPlayed.C3_LEVEL_FAILED: 
				setDirectlyFocusCameraToLevelNumberDDDSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber);
				
				// After a failure, the lives panel appears only when lives are empty; otherwise
				// this case shows no panel.
				if(livesModel.areLivesEmpty()){
					SuperInvoke.Run(()=> {showLivesPanelDynamicSignal.Dispatch();} ,LITTLE_DELAY_BEFORE_PANEL_TO_SHOW);
				}
			break;
		}
	}

	void updateSerpeStatusAfterLastLevelPlayed(){
		setCaseLevelPlayed();

		switch(caseLevelPlayed){
			case CaseLevelPlayed.C1_LEVEL_PASSED_CTP: 
				updatePallinoVisualStateDDDSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber);
			break;
			case CaseLevelPlayed.C2_LEVEL_PASSED_NOT_CTP_ALREADY_WON: 
				updatePallinoVisualStateDDDSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber);
			break;
			case CaseLevelPlayed.C3_LEVEL_FAILED: 
				setDirectlyFocusCameraToLevelNumberDDDSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber);
				
				if(livesModel.areLivesEmpty()){
					SuperInvoke.Run(()=> {showLivesPanelDynamicSignal.Dispatch();} ,LITTLE_DELAY_BEFORE_PANEL_TO_SHOW);
				}
			break;
		}
	}

	/// <summary>
	/// Only the PASSED_AND_CTP state counts as a CTP pass. Any other state with
	/// playerPassedTheLevel true becomes C2, and a false flag is always C3, whatever the state.
	/// </summary>
	void setCaseLevelPlayed(){
		if(levelPlayedProgressInfoTo.playerPassedTheLevel){
			if(wasLastLevelPassedTheCTP()){
				caseLevelPlayed = CaseLevelPlayed.C1_LEVEL_PASSED_CTP;
			}else{
				caseLevelPlayed = CaseLevelPlayed.C2_LEVEL_PASSED_NOT_CTP_ALREADY_WON;
			}
		}else{
			caseLevelPlayed = CaseLevelPlayed.C3_LEVEL_FAILED;
		}
	}

	void levelPassedWasCTPOperations(){
		// When ctpLevelNumber is above 80, the pin move is skipped, and because no listener is
		// added, every panel from ShowPanelOnPinMovementFinished is skipped too.
		if(ctpLevelNumber <= 80){
			movePinToLevelPositionDddSignal.Dispatch(ctpLevelNumber);
			scrollFocusCameraToLevelNumberDDDSignal.Dispatch(ctpLevelNumber);
			// The listener is registered after the move is dispatched, so it handles a
			// PinMovementFinished dispatch that comes later.
			pinMovementFinishedDDDSignal.AddListener(ShowPanelOnPinMovementFinished);
		} //else: game is finished, no more CTP, just decorate last level already passed
	}

	void ShowPanelOnPinMovementFinished(){
		// The handler removes itself first, so it runs at most once per command even if the pin
		// signal fires again.
		pinMovementFinishedDDDSignal.RemoveListener(ShowPanelOnPinMovementFinished);

		// Priority order: a reward panel for this level first, then a review prompt, then the next
		// pre-play panel if showNextLevelPanel is set. All three wait 0.35 s.
		if(lastCTPPassedHasRewardPanel()){
			SuperInvoke.Run(()=> { showRewaredPanel();}, LITTLE_DELAY_BEFORE_PANEL_TO_SHOW );
		}else if(lastLevelShouldShowAskForReviewPanel()){
			SuperInvoke.Run(()=> { showAskForReviewPanel();}, LITTLE_DELAY_BEFORE_PANEL_TO_SHOW );
		}else{
			showNextLevelPrePlayPanelIfNecessary(LITTLE_DELAY_BEFORE_PANEL_TO_SHOW);
		}
	}

	void levelPassedWasAlreadyWonNotCTPOperations(){
		showNextLevelPrePlayPanelIfNecessary(LITTLE_DELAY_BEFORE_PANEL_TO_SHOW);
	}

    bool lastCTPPassedHasRewardPanel(){
		// The table is keyed by the played level number, not by ctpLevelNumber.
		return UnlockRewardPanelsBijector.fromLevelToPanelTable.ContainsKey(levelPlayedProgressInfoTo.levelPlayedNumber);
	}

	/// <summary>
	/// Checks whether the played level number is in the askReviewLevelBij collection.
	/// </summary>
	bool lastLevelShouldShowAskForReviewPanel(){
		return AskForReviewLevelBij.askReviewLevelBij.Contains(levelPlayedProgressInfoTo.levelPlayedNumber);
	}

	void showNextLevelPrePlayPanelIfNecessary(float delay){
		// Nothing is shown when showNextLevelPanel is false, which is its value when the info came
		// from the two-argument constructor.
		if(levelPlayedProgressInfoTo.showNextLevelPanel){
			SuperInvoke.Run(()=> {showNextPreplayPanel();}, delay);
		}
	}

	void showNextPreplayPanel(){
		// Opens the pre-play panel for the following level, for example 13 after level 12.
		showPrePlayPanelDynamicSignal.Dispatch(levelPlayedProgressInfoTo.levelPlayedNumber+1);
	}

	void showRewaredPanel(){
		// The table is indexed directly. This method is reached only after
		// lastCTPPassedHasRewardPanel found the key, and the lookup runs 0.35 s after that check.
		string nameOfPanelToShow = UnlockRewardPanelsBijector.fromLevelToPanelTable[levelPlayedProgressInfoTo.levelPlayedNumber];
		showPanelSignal.Dispatch(nameOfPanelToShow);
	}

	void showAskForReviewPanel(){
		showAskForReviewPanelSignal.Dispatch();
	}

	bool wasLastLevelPassedTheCTP(){
		return levelPlayedProgressInfoTo.levelPlayedState == GameConstants.LevelProgressState.PASSED_AND_CTP;
	}

	/// <summary>
	/// Logs the injected result fields, the model's stored progress for the played level, and the
	/// captured ctpLevelNumber.
	/// </summary>
	void usefulDebugs(){
		UnityEngine.Debug.Log("playerPassedTheLevel = " + levelPlayedProgressInfoTo.playerPassedTheLevel);
		UnityEngine.Debug.Log("levelNumber = " + levelPlayedProgressInfoTo.levelPlayedNumber);
		UnityEngine.Debug.Log("showNextLevelPanel = " + levelPlayedProgressInfoTo.showNextLevelPanel);

		UnityEngine.Debug.Log("GetLastLevelPassedProgressState = " + levelProgressModel.GetLevelProgressInfo(levelPlayedProgressInfoTo.levelPlayedNumber));
		UnityEngine.Debug.Log("ctpLevelNumber = " + ctpLevelNumber);
	}

	/// <summary>
	/// Private classification set by setCaseLevelPlayed and switched on by both update methods.
	/// </summary>
	enum CaseLevelPlayed{ C1_LEVEL_PASSED_CTP, C2_LEVEL_PASSED_NOT_CTP_ALREADY_WON, C3_LEVEL_FAILED}
}
