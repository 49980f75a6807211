/*
 * Holds one level's configuration, filled by setter calls and read back through getters. Plain
 * values such as scores, background, boosters, mentor triggers and the initial board are kept in
 * fields. The goal, energy-bar, magic-tool and element-generator setters hand out the injected
 * managers, while number and colour sequences are forwarded to the injected generators. Flags
 * record whether optional values were set, since their defaults cannot tell.
 */
using System;
using strange.extensions.signal.impl;

public class LevelSettingsBase : ILevelSettings
{
	[Inject]
	public IGameTargets gameTargets { get; set; }

	[Inject]
	public IEnergyBarSettingsManager energyBarSettingsManager { get; set; }

	[Inject]
	public INumbaGenerator numbaGenerator { get; set; }

	[Inject]
	public IColorGenerator colorGenerator { get; set; }

	[Inject]
	public IGPElementsGeneratorSettingsManager elemetGpElementsGeneratorSettingsManager { get; set; }

	[Inject]
	public IMagicToolsSettingsManager magicToolsSettingsManager { get; set; }

	[Inject]
	public ITrippyLevelProgressModel levelProgressModel { get; set; }
	
	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

	private int currentLevel;
	private int scoreFor1Star;
	private int scoreFor2Stars;
	private int scoreFor3Stars;
	private BGImage bgImage;
	/// <summary>
	/// Set only by SetBGTheme; GetBGTheme throws while this is still false.
	/// </summary>
	private bool isBgThemeSetted;
	private GPTheme gpTheme;
	private bool cestinoActive;
	private bool guantoActive;
	private bool mentoreSetted;
	private string[] mentoreEnterInSceneTriggers;

	/// <summary>
	/// Tells callers whether boardInitialStateContents holds a configured board; the contents stay
	/// null until SetBoardInitalState runs.
	/// </summary>
	private bool isBoardInitialStateSetted;
	private BoxContent[] boardInitialStateContents;

    public LevelSettingsBase()
    {
    }

	public void SetParameters(	int currentLevel, int scoreFor1Star,
								int scoreFor2Stars, int scoreFor3Stars)
	{	
		this.currentLevel = currentLevel;
		this.scoreFor1Star = scoreFor1Star;
		this.scoreFor2Stars = scoreFor2Stars;
		this.scoreFor3Stars = scoreFor3Stars;
	}

	/// <summary>
	/// Returns the injected IGameTargets through its setter interface, so callers configure targets
	/// directly on that shared object.
	/// </summary>
	public IGameTargetsSetters SetGPGoal()
	{
		return gameTargets;
	}

	public IEnergyBarSettingsManager SetEnergyBars()
	{
		return energyBarSettingsManager;
	}

	public void SetNumberGenerationMode(NumberGenerationMode numberGenerationMode)
	{
		numbaGenerator.SetGeneratioMode(numberGenerationMode);
	}

	public void SetSequenceNumber(params int[] sequence)
	{
		numbaGenerator.initializeNastro(sequence);
	}
	
	public void SetSequenceNumber_ContinueSequenceFromPrevLevel()
	{
		// Reads the previous level's stored result, so level 12 continues the number sequence that
		// level 11 reached.
		LevelResultInfo prevLevelResults = levelProgressModel.GetLevelProgressInfo(currentLevelInfoModel.LevelNumber - 1);
		numbaGenerator.initializeNastro(prevLevelResults.ReachedNumberSequence);
	}

	public void SetColorSequence(params GameColors[] initialColors)
	{
		colorGenerator.SetInitialColors(initialColors);
	}

	public GameColors[] GetColorSequence()
	{
		return colorGenerator.GetCurrentPlayingColors();
	}

	public IMagicToolsSettings SetMagicBalls()
	{
		return magicToolsSettingsManager;
	}

	public IGPElementsGeneratorSettings SetGPElemetsGenerator()
	{
		return elemetGpElementsGeneratorSettingsManager;
	}




	public void SetBGImage(BGImage bgImage)
	{
		this.bgImage = bgImage;
	}

	public void SetBGTheme(GPTheme gpTheme)
	{
		this.gpTheme = gpTheme;
		this.isBgThemeSetted = true;
	}

	public void ActivateCestino()
	{
		cestinoActive = true;
	}

	public void ActivateGuanto()
	{
		guantoActive = true;
	}

	public void SetMentoreEnteringInScene()
	{
		SetMentoreEnteringInScene(new [] {"EntryType1", "EntryType2", "EntryType3"});
	}

	/// <summary>
	/// A null list falls back to the parameterless overload, which passes the three default
	/// EntryType triggers; a non-null list, even an empty one, is stored as is.
	/// </summary>
	public void SetMentoreEnteringInScene(string[] enterInSceneTriggers)
	{
		if (enterInSceneTriggers != null)
		{
			mentoreSetted = true;
			mentoreEnterInSceneTriggers = enterInSceneTriggers;
		}
		else
		{
			SetMentoreEnteringInScene();
		}
	}


	/// <summary>
	/// Because of params, a call with no arguments still marks the state as set, with an empty
	/// array.
	/// </summary>
	public void SetBoardInitalState(params BoxContent[] boxContents)
	{
		boardInitialStateContents = boxContents;
		isBoardInitialStateSetted = true;
	}

	//======================================================================

	public int GetScoreFor1Star()
	{
		return this.scoreFor1Star;
	}

	public int GetScoreFor2Stars()
	{
		return this.scoreFor2Stars;
	}

	public int GetScoreFor3Stars()
	{
		return this.scoreFor3Stars;
	}

	public int GetCurrentLevelNumber() 
	{ 
		return this.currentLevel; 
	}

	public BGImage GetBGImage()
	{
		return this.bgImage;
	}

	public GPTheme GetBGTheme()
	{
		// The theme has no usable default, so reading it before SetBGTheme throws a plain
		// Exception.
		if (!this.isBgThemeSetted)
		{
			throw new Exception ("BG Theme music not setted. Gotta do it. It's MANDATORY, mother fucker.");
		}

		return this.gpTheme;
	}

	public bool IsCestinoActive()
	{
		return this.cestinoActive;
	}

	public bool IsGuantoActive()
	{
		return this.guantoActive;
	}

	public bool IsThereMentore()
	{
		return this.mentoreSetted;
	}

	/// <summary>
	/// Null when no mentor entry was configured.
	/// </summary>
	public string[] GetMentoreEnterInSceneTriggers()
	{
		return this.mentoreEnterInSceneTriggers;
	}

	public bool IsBoardInitialStateSetted()
	{
		return this.isBoardInitialStateSetted;
	}

	public BoxContent[] GetBoardInitialBoxStetes()
	{
		return this.boardInitialStateContents;
	}
}
