/*
 * Pushes a parsed level configuration out to the scene and the game logic through signals. Execute
 * first dispatches the settings every level needs, then the optional ones chosen by level flags
 * and targets. It then schedules the booster-quantity dispatch for later, runs trips on the board,
 * resets limbo panel usage, decreases lives and finally reports the level start. Values come from
 * the injected ILevelSettings and from LevelSettingsDataBanker keyed by level number, so
 * levelSettings must already be filled; GetBGTheme throws if no theme was set.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using ObreMex.SuperInvoke;

public class InitializeGPInLogicAndShadowVisualCommand : Command
{
	[Inject]
	public ILevelSettings levelSettings { get; set; }

	[Inject]
	public IGameTargets gameTargets { get; set; }

	[Inject]
	public SetBGImageDDDSignal setBgImageDddSignal { get; set; }

	[Inject]
	public SetGPThemeDDDSignal setGpThemeDddSignal { get; set; }

	[Inject]
	public SetStarPositionInTheScoreBarSignal setStarPositionInTheScoreBarSignal { get; set; }

	[Inject]
	public IGPElementsGeneratorSettingsManager gpElementsGeneratorSettingsManager { get; set; }

	[Inject]
	public SetGeneratorTriggersSignal setGeneratorTriggersSignal { get; set; }

	[Inject]
	public IMagicToolsSettingsManager magicToolsSettingsManager { get; set; }

	[Inject]
	public SetTargetInSceneDDDSignal setTargetInSceneDddSignal { get; set; }

	[Inject]
	public DispatchBoostersQuantitySignal dispatchBoostersQuantitySignal { get; set; }

	[Inject]
	public ShadowSetInitialAvailableMovesSignal shadowSetInitialAvailableMovesSignal { get; set; }

	[Inject]
	public SetGPMovesModeInSceneDDDSignal SetGpMovesModeInSceneDddSignal { get; set; }

	[Inject]
	public InitializeCestinoBoosterGPSignal initializeCestinoBoosterGPSignal { get; set; }

	[Inject]
	public InitializeGuantoBoosterGPSignal initializeGuantoBoosterGPSignal { get; set; }

	[Inject]
	public IEnergyBarSettingsManager energyBarSettingsManager { get; set; }

	[Inject]
	public ITimeModel TimeModel { get; set; }

	[Inject]
	public SetGPTimeModeInSceneDDDSignal setGPTimeModeInSceneDDDSignal { get; set; }

	[Inject]
	public SetTimerViewInitialValueDDDSignal setTimerViewInitialValueDDDSignal { get; set; }

	[Inject]
	public StartTimeTargetCheckerManagerSignal startTimeTargetCheckerManagerSignal { get; set; }

	[Inject]
	public SetTutorialLevelDDDSignal setTutorialLevelDDDSignal { get; set; }

	[Inject]
	public PleaseUpdateShopControllerDDDSignal pleaseUpdateShopControllerDddSignal { get; set; }

	[Inject]
	public SetMTShopInLogicSignal setMtShopInLogicSignal { get; set; }

	[Inject]
	public PopulateBoardSignal populateBoardSignal { get; set; }

	[Inject]
	public InitializePondsDDDSignal initializePondsDDDSignal { get; set; }

	[Inject]
	public SetCharacterInSceneDDDSignal setCharacterInSceneDddSignal { get; set; }

	[Inject]
	public SetFoxyBossInSceneDDDSignal setFoxyBossInSceneDDDSignal { get; set; }

	[Inject]
	public IncreasePlayedGamesSignal increasePlayedGamesSignal { get; set; }

	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

	[Inject]
	public RunTripsOnBoardSignal runTripsOnBoardSignal { get; set; }

	[Inject]
	public SetCharacterGateColorDDDSignal setCharacterGateColorDDDSignal { get; set; }

	[Inject]
	public DecreaseLivesDDDSignal decreaseLivesDDDSignal { get; set; }

	[Inject]
	public TrackProgressionLevelSignal trackProgressionLevelSignal { get; set; }

	public override void Execute()
	{
		initializeMandatoryElements();
		initializeFacultativeElements();

		// Booster quantities are dispatched after a 0.4 delay through SuperInvoke rather than
		// inline, so they arrive after the rest of Execute has run.
		SuperInvoke.Run(InitializeBoosterQuantity, 0.4f);

		runTripsOnBoardSignal.Dispatch();
		LimboPanelsVideoManager.ResetAllLimboPanelStitUsageState();
		decreaseLivesDDDSignal.Dispatch();

		TrackLevelStarted();
	}

	private void initializeMandatoryElements()
	{
		increasePlayedGamesSignal.Dispatch();

		SetShopToolsToUse();
		initializePondsDDDSignal.Dispatch(levelSettings);
		setBgImageDddSignal.Dispatch(levelSettings.GetBGImage());
		setGpThemeDddSignal.Dispatch(levelSettings.GetBGTheme());
		// The score bar receives all three star thresholds at once, in 1, 2, 3 order, as stored by
		// SetParameters.
		setStarPositionInTheScoreBarSignal.Dispatch(new ScoreStarsInfoObject(
				levelSettings.GetScoreFor1Star(),
				levelSettings.GetScoreFor2Stars(),
				levelSettings.GetScoreFor3Stars()));
		setTargetInSceneDddSignal.Dispatch(levelSettings.GetCurrentLevelNumber());
		gpElementsGeneratorSettingsManager.InitializeGenerator();
		// Generator triggers are looked up by currentLevelInfoModel.LevelNumber, whereas most
		// other lookups use levelSettings.GetCurrentLevelNumber(). ParseLevelSettingsCommand fills
		// both from the same value.
		setGeneratorTriggersSignal.Dispatch(
			LevelSettingsDataBanker.GetActiveGeneratorTriggers(currentLevelInfoModel.LevelNumber));
		magicToolsSettingsManager.InitializeGenerator();

		// These two methods only ever dispatch ON; when no matching target is active they send
		// nothing.
		InitializeBossBarLifeAndGate();
		InitializeMultiplierCollectionMode();
	}

	/// <summary>
	/// Each block runs only when its own flag or target is set. The moves and time checks are
	/// independent, so a level reporting both would get both.
	/// </summary>
	private void initializeFacultativeElements()
	{
		if (levelSettings.IsCestinoActive())
		{
			initializeCestinoBoosterGPSignal.Dispatch();
		}
		if (levelSettings.IsGuantoActive())
		{
			initializeGuantoBoosterGPSignal.Dispatch();
		}
		if (gameTargets.IsMovesLevel())
		{
			SetGpMovesModeInSceneDddSignal.Dispatch();
			shadowSetInitialAvailableMovesSignal.Dispatch(gameTargets.GetInitialLevelMoves());
		}
		if (gameTargets.IsTimeLevel())
		{
			setGPTimeModeInSceneDDDSignal.Dispatch();
			startTimeTargetCheckerManagerSignal.Dispatch();
		}
		if (LevelSettingsDataBanker.IsTutorialLevel(levelSettings.GetCurrentLevelNumber()))
		{
			setTutorialLevelDDDSignal.Dispatch(levelSettings.GetCurrentLevelNumber());
		}

		energyBarSettingsManager.InitEnergyBarsInView();
		// The board is pre-populated only when an initial state was configured; in
		// LevelSettingsBase the contents stay null until SetBoardInitalState is called.
		if (levelSettings.IsBoardInitialStateSetted())
		{   
			populateBoardSignal.Dispatch(levelSettings.GetBoardInitialBoxStetes());
		}

		IDCharacters charToUse = LevelSettingsDataBanker.GetCharacters(levelSettings.GetCurrentLevelNumber());
		setCharacterInSceneDddSignal.Dispatch(charToUse);
		// The gate colour is dispatched only when the character's colour differs from opaque white
		// (1,1,1,1); white sends nothing.
		Color gateCol = ColorBijector.GetCharGateColorFromKindlyIDChar(charToUse);
		if (gateCol != new Color(1, 1, 1, 1))
			setCharacterGateColorDDDSignal.Dispatch(gateCol);

		if (LevelSettingsDataBanker.IsFoxyBossActivated(levelSettings.GetCurrentLevelNumber()))
		{
			setFoxyBossInSceneDDDSignal.Dispatch(
				LevelSettingsDataBanker.GetFoxyBossId(levelSettings.GetCurrentLevelNumber()));
		}
	}

	private void InitializeBossBarLifeAndGate()
	{
		// The life bar appears only for defeat-boss levels, while the gate appears for defeat-boss
		// or save-element levels, so a save-element level gets the gate but no life bar.
		if (LevelSettingsDataBanker.IsDefeatBossTargetActive(currentLevelInfoModel.LevelNumber))
			toggleStateDDDSignal.Dispatch(GOToggleeName.TARGET_BOSS_LIFE_BAR, ToggleState.ON);
		if (LevelSettingsDataBanker.IsSaveElementTargetActive(currentLevelInfoModel.LevelNumber)
			|| LevelSettingsDataBanker.IsDefeatBossTargetActive(currentLevelInfoModel.LevelNumber))
			toggleStateDDDSignal.Dispatch(GOToggleeName.TARGET_BOSS_GATE, ToggleState.ON);
	}

	private void InitializeMultiplierCollectionMode()
	{
		// Multiplier collection mode is switched on for collect-numes, save-element or defeat-boss
		// levels, and any one of the three is enough.
		if (LevelSettingsDataBanker.IsCollectNumesTargetActive(currentLevelInfoModel.LevelNumber)
			|| LevelSettingsDataBanker.IsSaveElementTargetActive(currentLevelInfoModel.LevelNumber)
			|| LevelSettingsDataBanker.IsDefeatBossTargetActive(currentLevelInfoModel.LevelNumber))
			toggleStateDDDSignal.Dispatch(GOToggleeName.MULTIPLIER_COLLECTION_MODE, ToggleState.ON);
	}

	/// <summary>
	/// Loads the level's shop booster set into the logic first, then asks the shop controller to
	/// refresh so it reflects that set.
	/// </summary>
	private void SetShopToolsToUse()
	{
		int lev = levelSettings.GetCurrentLevelNumber();
		setMtShopInLogicSignal.Dispatch(LevelSettingsDataBanker.GetUiInfBooster(lev));
		pleaseUpdateShopControllerDddSignal.Dispatch();
	}

	private void InitializeBoosterQuantity()
	{
		dispatchBoostersQuantitySignal.Dispatch();
	}

	private void TrackLevelStarted()
	{
		// No start event is tracked for the dev test level, which LevelBootRoot flags in the
		// C_LevelGP scene.
		if (!TrippyGlobalVar.isDevLev)
		{
			trackProgressionLevelSignal.Dispatch(LevelPlayedResult.BEGIN, currentLevelInfoModel.LevelNumber, new GPLevelDynamicInfo());
		}
	}
}
