/*
 * Fills the injected ILevelSettings for the current level from LevelSettingsDataBanker. The level
 * number is fixed in the PostConstruct hook, replaced by the test level in dev mode, and every
 * step reads the data bank with it. Execute applies the mandatory settings, then the optional
 * ones, then the goal targets, and finally runs a per-level settings script when one is requested.
 * The goal checks can throw InvalidLevelSettingsException when a use-all target conflicts with the
 * gameplay mode.
 */
using System.Linq;
using UnityEngine;
using strange.extensions.command.impl;

public class ParseLevelSettingsCommand : Command
{
	[Inject]
	public ILevelSettings levelSettings { get; set; }

	[Inject]
	public SetInizialMultipleirStateSignal setInizialMultipleirStateSignal { get; set; }
	
	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }



	private int currenLevel;

	/// <summary>
	/// Runs after injection and before Execute, so currenLevel is set for every step. In dev mode
	/// the shared model's LevelNumber is also overwritten, so later readers see the test level.
	/// </summary>
	[PostConstruct]
	public void Postor()
	{
		if (TrippyGlobalVar.isDevLev)
		{
			currentLevelInfoModel.LevelNumber = TrippyGlobalVar.levelToTest;
		}
		currenLevel = currentLevelInfoModel.LevelNumber;
	}

    public override void Execute()
    {
        SetMandatoryStuff();
        SetFacultativeStuff();
        SetGPGoal();
        // The script runs last, so its changes to levelSettings are applied after the data-bank
        // values.
        ExecuteSettingsInScript();
    }

    private void SetMandatoryStuff()
    {
		SetReachAtLeastOneStarScore();
        SetMovesOrTimeAndStars();
        SetOthersMandatorySettings();
		SetMagicTools();
		SetElementsGenerator();
    }

	private void SetReachAtLeastOneStarScore()
	{
		int targetForOneStar = LevelSettingsDataBanker.GetScoreForStar(IdStars.Star1, currenLevel);
		levelSettings.SetGPGoal().SetTarget_ReachScore(targetForOneStar);
	}

	private void SetMovesOrTimeAndStars()
	{
		int[] starsScore = LevelSettingsDataBanker.GetScoresForStars(currenLevel);
		// GetScoresForStars must return at least three values, read as the 1, 2 and 3 star
		// thresholds; fewer values throw IndexOutOfRangeException.
		levelSettings.SetParameters(currenLevel, starsScore[0], starsScore[1], starsScore[2]);

		GameplayMode mode = LevelSettingsDataBanker.GetGameplayMode(currenLevel);
		// Only BY_MOVES and BY_TIME set a limit; any other mode leaves both moves and time unset.
		switch (mode)
		{
			case GameplayMode.BY_MOVES:
				levelSettings.SetGPGoal().SetMovesLevel(LevelSettingsDataBanker.GetMoves(currenLevel));
				break;
			case GameplayMode.BY_TIME:
				levelSettings.SetGPGoal().SetTimeLevel(LevelSettingsDataBanker.GetTime(currenLevel));
				break;
		}
	}

	private void SetOthersMandatorySettings()
	{
		levelSettings.SetBGTheme(LevelSettingsDataBanker.GetBgTheme(currenLevel));
		levelSettings.SetBGImage(LevelSettingsDataBanker.GetBgImage(currenLevel));
	}

	private void SetMagicTools()
	{
		// All tools are switched off first, so only the ones listed for the level end up active.
		// Running this again gives the same result instead of adding to it.
		levelSettings.SetMagicBalls().DeactiveAllMTs();
		if (LevelSettingsDataBanker.AreMagicToolsEnabled(currenLevel))
		{
			MagicToolsSpawnRate [] magicToolsEnabled = LevelSettingsDataBanker.GetEnabledMagicToolsSpawnRate(currenLevel);
			foreach (MagicToolsSpawnRate mt in magicToolsEnabled) 
			{
				levelSettings.SetMagicBalls().ActiveSingleMT(mt.MagicTools, mt.SpawnRate);
			}
		}
	}

	private void SetElementsGenerator()
	{
		GeneratorType genType = LevelSettingsDataBanker.GetGeneratorType(currenLevel);
		// BY_STATIC_LIST configures nothing here, and any unlisted generator type is ignored as
		// well.
		switch(genType)
		{
			case GeneratorType.BY_RATE:
				levelSettings.SetGPElemetsGenerator().SetGeneratorByRate(
					LevelSettingsDataBanker.GetGeneratorByRateParameters(currenLevel));
				break;
			case GeneratorType.BY_MOVES:
				GeneratorByMovesMetaParams byMovesParams = LevelSettingsDataBanker.GetGeneratorByMovesParameters(currenLevel);
				levelSettings.SetGPElemetsGenerator().SetGeneratorByMoves(byMovesParams);
				break;
			case GeneratorType.BY_STATIC_LIST:
				break;
		}
	}

	#region FACULTATIVE STUFF

	private void SetFacultativeStuff()
	{
		SetMagicTools();
		SetCestinoEGuanto();
		SetGameColorsENumberSequence();
		SetEnergyBars();
		SetInitialBoardState();
		SetInitialMultiplierState();
	}

	private void SetCestinoEGuanto()
	{
		// Each booster is turned on independently, and nothing here turns one off.
		if(LevelSettingsDataBanker.IsCestinoActivated(currenLevel))
			levelSettings.ActivateCestino();
		if(LevelSettingsDataBanker.IsGuantoActivated(currenLevel))
			levelSettings.ActivateGuanto();
	}

	private void SetGameColorsENumberSequence()
	{
		levelSettings.SetColorSequence(LevelSettingsDataBanker.GetGameColorSequence(currenLevel));
		// When continuing, the sequence comes from the previous level's stored result and
		// MinNumberSequence is left unchanged. Otherwise MinNumberSequence is the smallest value,
		// so {3, 1, 5} gives 1, and an empty array makes Min throw.
		if (LevelSettingsDataBanker.IsContinueSequenceFromPrevLev(currenLevel))
		{
			levelSettings.SetSequenceNumber_ContinueSequenceFromPrevLevel();
		}
		else
		{
			int[] sequence = LevelSettingsDataBanker.GetNumberSequence(currenLevel);
			currentLevelInfoModel.MinNumberSequence = sequence.Min();
			levelSettings.SetSequenceNumber(sequence);
		}
		// The generation mode is applied after the sequence has been loaded into the generator.
		levelSettings.SetNumberGenerationMode(LevelSettingsDataBanker.GetNumberGenerationMode(currenLevel));
	}

	/// <summary>
	/// The colour and number bars are checked separately, so a level can have none, one or both.
	/// </summary>
	private void SetEnergyBars()
	{
		if (LevelSettingsDataBanker.IsColorEnergyBarEnabled(currenLevel))
		{
			EnergyBarSettingsByHuman settings = LevelSettingsDataBanker.GetColorEnergyBarParams(currenLevel);
			levelSettings.SetEnergyBars().SetColorEnergyBar(
				settings.TotalEnergy, settings.GoodMovesToFill, settings.BadMovesToUnfill);
		}

		if (LevelSettingsDataBanker.IsNumberEnergyBarEnabled(currenLevel))
		{
			EnergyBarSettingsByHuman settings = LevelSettingsDataBanker.GetNumberEnergyBarParams(currenLevel);
			levelSettings.SetEnergyBars().SetNumberEnergyBar(
				settings.TotalEnergy, settings.GoodMovesToFill, settings.BadMovesToUnfill);
		}
	}

	private void SetInitialMultiplierState()
	{
		if (LevelSettingsDataBanker.IsInitialMultiplierStateSetted(currenLevel))
		{
			// The initial multiplier state goes out as a signal instead of being stored in
			// levelSettings.
			setInizialMultipleirStateSignal.Dispatch(
				LevelSettingsDataBanker.GetInitialMultiplierStateParams(currenLevel));	
		}
	}

	private void SetInitialBoardState()
	{
		if (LevelSettingsDataBanker.IsInitialBoardStateSetted(currenLevel))
		{
			levelSettings.SetBoardInitalState(LevelSettingsDataBanker.GetInitialBoardStateParams(currenLevel));
		}
	}

	#endregion

	/// <summary>
	/// Targets are independent: each one whose flag is active is added, so a level can combine
	/// several.
	/// </summary>
	private void SetGPGoal()
	{
		SetUseAllMoves();
		SetUseAllTime();
		SetTripAtLeastThisNume();
		SetTripExactlyTheseNumes();
		SetShowAtLeastThisNumber();
		SetMatcheTheseMultipliers();
		SetMatchThisBoardState();
		SetCollectNumes();
		SetDefeatBoss();
		SetSaveElement();
		SetClearBoard();
	}

	private void SetUseAllMoves()
	{
		if (LevelSettingsDataBanker.IsUseAllMovesActive(currenLevel))
		{
			// Use-all-moves requires a moves level, and likewise use-all-time requires a time
			// level; a mismatch throws InvalidLevelSettingsException before the target is set.
			if (LevelSettingsDataBanker.GetGameplayMode(currenLevel) != GameplayMode.BY_MOVES)
				throw new InvalidLevelSettingsException(
					"Non è possibile settare il target 'Use all moves' senza aver prima settato il livello a mosse");
			levelSettings.SetGPGoal().SetTarget_UseAllMoves();
		}
	}

	private void SetUseAllTime()
	{
		if (LevelSettingsDataBanker.IsUseAllTimeActive(currenLevel))
		{
			if (LevelSettingsDataBanker.GetGameplayMode(currenLevel) != GameplayMode.BY_TIME)
				throw new InvalidLevelSettingsException(
					"Non è possibile settare il target 'Use all time' senza aver prima settato il livello a tempo");
			levelSettings.SetGPGoal().SetTarget_UseAllTime();
		}
	}

	private void SetTripAtLeastThisNume()
	{
		if (LevelSettingsDataBanker.IsTripAtLeastThisNumberActive(currenLevel))
		{
			INumberTripTargetParam rader = LevelSettingsDataBanker.GetTripAtLeastThisNumberParam(currenLevel);
			levelSettings.SetGPGoal().SetTarget_TripAtLeastThisNumber(rader.GetNumberToTrip(), rader.GetColorToTrip());
		}
	}

	private void SetTripExactlyTheseNumes()
	{
		if (LevelSettingsDataBanker.IsTripExactlyThisNumberActive(currenLevel))
		{
			levelSettings.SetGPGoal().SetTarget_TripExactlyOneOfTheseNumbers(
				LevelSettingsDataBanker.GetTripExactlyTheseNumbersParams(currenLevel));
		}
	}
	
	private void SetShowAtLeastThisNumber()
	{
		if (LevelSettingsDataBanker.IsReachAtLeastThisNumberActive(currenLevel))
		{   
			levelSettings.SetGPGoal().SetTarget_ShowAtLeastThisNumber(
				LevelSettingsDataBanker.GetReachAtLeastThisNumberParam(currenLevel));
		}
	}

	private void SetMatcheTheseMultipliers()
	{
		if (LevelSettingsDataBanker.IsMatchMultiplierTargetActive(currenLevel))
		{
			levelSettings.SetGPGoal().SetTarget_MatcheTheseMultiplier(
				LevelSettingsDataBanker.GetMatchMultiplierTargetActive(currenLevel));
		}
	}

	private void SetMatchThisBoardState()
	{
		if (LevelSettingsDataBanker.IsMatchThisBoardStateActive(currenLevel))
		{
			levelSettings.SetGPGoal().SetTarget_MatchThisBoardState(
				LevelSettingsDataBanker.GetMatchThisBoardStateParams(currenLevel));
		}
	}

	private void SetCollectNumes()
	{
		if (LevelSettingsDataBanker.IsCollectNumesTargetActive(currenLevel))
		{
			levelSettings.SetGPGoal().SetTarget_CollectNumes(
				LevelSettingsDataBanker.GetCollectNumesTargetParams(currenLevel));
		}
	}

	private void SetDefeatBoss()
	{
		if (LevelSettingsDataBanker.IsDefeatBossTargetActive(currenLevel))
		{
			BossTargetParam bossParams = LevelSettingsDataBanker.GetDefeatBossTargetParam(currenLevel);
			// Defeat-boss passes the life, powers and both armours from a single BossTargetParam.
			levelSettings.SetGPGoal().SetTarget_DefeatBoss(
				bossParams.BossLife, bossParams.BossPowers, bossParams.NumberArmor, bossParams.ColorArmor);
		}
	}

	private void SetSaveElement()
	{
		if (LevelSettingsDataBanker.IsSaveElementTargetActive(currenLevel))
		{
			int bossEnergy = LevelSettingsDataBanker.GetCageEnergy(currenLevel);
			// Save-element reuses the defeat-boss target through the three-argument overload, with
			// the cage energy as life, zero powers and an empty colour array.
			levelSettings.SetGPGoal().SetTarget_DefeatBoss(bossEnergy, 0, new GameColors[0]);
		}
	}

	private void SetClearBoard()
	{
		if (LevelSettingsDataBanker.IsClearBoardTargetActive(currenLevel))
		{
			levelSettings.SetGPGoal().SetTarget_ClearBoard(LevelSettingsDataBanker.GetClearBoardTargetParam(currenLevel));
		}
	}



    private void ExecuteSettingsInScript()
    {
		// The script is fetched and run only when requested, and it receives the same
		// levelSettings object.
		if (LevelSettingsDataBanker.IsSettingsScriptExecutionRequested(currenLevel))
		{
			LevelSettingsDataBanker.GetSettingsScript(currenLevel).SetUp(levelSettings);
		}
    }
}
