/*
 * Keeps each level's progress in a dictionary keyed by level number and loads it lazily: the first
 * read of CtpLevelNumber or any Get or Set call runs InitializeFromDisk. Saved data are five
 * parallel arrays stored under separate keys in one DeepSaver region and matched by index. If any
 * array fails to load, level 1 becomes playable and levels 2 to 81 are blocked. The
 * current-to-play level follows the last Pln_Playable result that was set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ObreMex.Persistence;

/// <summary>
/// Questa classe ha come responsabilita' di incapsulare la logica di lettura e scrittura dla/su disco della progressione del giocatore.
/// 
/// Utilizzo:
/// - Chiamando il metodo GetLevelProgressInfo si ottiene la progressione del giocatore su un livello.
/// - Chiamando il metodo SetLevelProgressInfo si imposta la progressione del giocatore su un livello.
/// - Chiamando il metodo SaveOnDisk la progressione viene salvata in modo permanente nella regione della progressione
/// - Chiamando il metodo InitializeFromDisk la progressione viene caricata dalla regione della progressione
/// </summary>
public class TrippyLevelProgressModel : ITrippyLevelProgressModel
{
	/// <summary>
	/// Initializing is set before loading, so the SetLevelProgressInfo calls made during the load
	/// pass CommonCheckings without starting a second load.
	/// </summary>
	private enum State { NotInitialized, Initializing, Initialized };

	private const string PLAYER_PROGRESSES_REGION_NAME = "playerProgresses";
	/// <summary>
	/// DefaultInitialization and CheckIfNewLevelWereAdded fill in levels 1 to this value, and
	/// CommonCheckings rejects any higher number.
	/// </summary>
	private const int TOTAL_NUMBER_OF_LEVELS = 81;

	private int ctpLevelNumber;
	private Dictionary<int, LevelResultInfo> levelsProgress;
	State state = State.NotInitialized;



	#region ITrippyLevelProgressModel Members

	/// <summary>
	/// Reading triggers a load on first use; the private setter does not, so SetLevelProgressInfo
	/// can assign it during the load.
	/// </summary>
	public int CtpLevelNumber {
		get {
			if (state == State.NotInitialized)
			{
				InitializeFromDisk();		
			}
			
			return ctpLevelNumber;
		}

		private set
		{
			ctpLevelNumber = value;
		}
	}

	public LevelResultInfo GetLevelProgressInfo (int levelNumber)
	{
		CommonCheckings(levelNumber);
		
		// Missing keys, such as level 0 or negative numbers that pass CommonCheckings, make the
		// indexer throw KeyNotFoundException.
		return levelsProgress[levelNumber];
	}

	public void SetLevelProgressInfo (LevelResultInfo levelResultInfo)
	{
		CommonCheckings(levelResultInfo.LevelNumber);
		
		// Overwrites any existing entry for the same level.
		levelsProgress[levelResultInfo.LevelNumber] = levelResultInfo;
		
		// A playable result moves CTP to its level even if that level is lower than the current
		// one; when several entries are playable, the last one set wins.
		if(levelResultInfo.LevelState == GameConstants.LevelProgressState.Pln_Playable)
			CtpLevelNumber = levelResultInfo.LevelNumber;
	}

	/// <summary>
	/// Needs levelsProgress from an earlier load. The arrays are filled in a single dictionary
	/// walk, so index i refers to the same level in every array.
	/// </summary>
	public void SaveOnDisk ()
	{
		int[] levelNumbers = new int[levelsProgress.Count];
		GameConstants.LevelProgressState[] levelProgressStates = new GameConstants.LevelProgressState[levelsProgress.Count];
		int[] levelStarsAchieved = new int[levelsProgress.Count];
		int[] levelScoreReached = new int[levelsProgress.Count];
		int [][] levelNumberSequenceReached = new int[levelsProgress.Count][];
		
		int i = 0;
		foreach (var keyValue in levelsProgress)
		{
			levelNumbers[i] = keyValue.Value.LevelNumber;
			levelProgressStates[i] = keyValue.Value.LevelState;
			levelStarsAchieved[i] = keyValue.Value.AchievedStars;
			levelScoreReached[i] = keyValue.Value.ReachedScore;
			levelNumberSequenceReached[i] = keyValue.Value.ReachedNumberSequence;
			
			
			i++;
		}
		DeepSaver.Save<int[]>(levelNumbers, "levelnumbers", PLAYER_PROGRESSES_REGION_NAME);
		DeepSaver.Save<GameConstants.LevelProgressState[]>(levelProgressStates, "levelprogressstate", PLAYER_PROGRESSES_REGION_NAME);
		DeepSaver.Save<int[]>(levelStarsAchieved, "levelstarsachieved", PLAYER_PROGRESSES_REGION_NAME);
		DeepSaver.Save<int[]>(levelScoreReached, "levelscorereached", PLAYER_PROGRESSES_REGION_NAME);
		DeepSaver.Save<int[][]>(levelNumberSequenceReached, "levelnumbersequencereached", PLAYER_PROGRESSES_REGION_NAME);

		DeepSaver.SaveRegionOnDisk(PLAYER_PROGRESSES_REGION_NAME);
	}

	public void InitializeFromDisk ()
	{
		state = State.Initializing;
		int[] levelNumbers;
		GameConstants.LevelProgressState[] levelProgressStates;
		int[] levelStarsAchieved;
		int[] reachedScore;
		int[][] levelNumberSequenceReached;
		
		
		bool loadSuccess = true;
		// The &= operator does not short-circuit, so all five loads run, and one failure sends the
		// whole model to the defaults.
		loadSuccess &= DeepSaver.Load<int[]>(out levelNumbers, "levelnumbers", PLAYER_PROGRESSES_REGION_NAME);
		loadSuccess &= DeepSaver.Load<GameConstants.LevelProgressState[]>(out levelProgressStates, "levelprogressstate", PLAYER_PROGRESSES_REGION_NAME);
		loadSuccess &= DeepSaver.Load<int[]>(out levelStarsAchieved, "levelstarsachieved", PLAYER_PROGRESSES_REGION_NAME);
		loadSuccess &= DeepSaver.Load<int[]>(out reachedScore, "levelscorereached", PLAYER_PROGRESSES_REGION_NAME);
		loadSuccess &= DeepSaver.Load<int[][]>(out levelNumberSequenceReached, "levelnumbersequencereached", PLAYER_PROGRESSES_REGION_NAME);
		
		// Rebuilt on every call, so calling this directly drops any in-memory changes that were
		// not saved.
		levelsProgress = new Dictionary<int, LevelResultInfo>();
		
		if(loadSuccess)
		{
			// Assumes every array is as long as levelNumbers; a shorter one throws
			// IndexOutOfRangeException.
			for (int i = 0; i < levelNumbers.Length; i++) {
				LevelResultInfo levelResultInfo = new LevelResultInfo(levelNumbers[i]) { LevelState = levelProgressStates[i], AchievedStars = levelStarsAchieved[i], ReachedScore = reachedScore[i], ReachedNumberSequence = levelNumberSequenceReached[i] };
				SetLevelProgressInfo (levelResultInfo);
			}
			CheckIfNewLevelWereAdded();
		}
		else
		{
			DefaultInitialization();
		}
		
		state = State.Initialized;
	}

	#endregion

	#region Private Methods

	private void DefaultInitialization()
	{
		// Level 1 starts playable, which sets CtpLevelNumber to 1.
		SetLevelProgressInfo(new LevelResultInfo(1, GameConstants.LevelProgressState.Pln_Playable));
		
		for (int i = 2; i <= TOTAL_NUMBER_OF_LEVELS ; i++) {
			SetLevelProgressInfo(new LevelResultInfo(i, GameConstants.LevelProgressState.Block));		
		}
		DeepSaver.SaveRegionOnDisk(PLAYER_PROGRESSES_REGION_NAME);
	}

	private void CheckIfNewLevelWereAdded()
	{
		// Treats the saved levels as 1 to Count: with 60 saved, levels 61 to 81 are added as
		// blocked, and with 81 saved nothing is added.
		if (levelsProgress.Count <= TOTAL_NUMBER_OF_LEVELS) {
			for (int i = (levelsProgress.Count + 1); i <= TOTAL_NUMBER_OF_LEVELS ; i++) {
				SetLevelProgressInfo(new LevelResultInfo(i, GameConstants.LevelProgressState.Block));		
			}
		}
	}

	private void CommonCheckings (int levelNumber)
	{
		// Only the upper bound is checked; zero and negative numbers pass.
		if(levelNumber > TOTAL_NUMBER_OF_LEVELS)
		{
			throw new InvalidOperationException("Stai chiedendo un livello che non esiste. Level request: " + levelNumber);
		}
		
		// This lazy load is skipped while the state is Initializing, which keeps
		// InitializeFromDisk from recursing.
		if (state == State.NotInitialized)
		{
			InitializeFromDisk();			
		}
	}
	#endregion
}
