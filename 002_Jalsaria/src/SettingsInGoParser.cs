/*
 * Reads one level's settings from components in the scene and turns them into the values and
 * parameter objects gameplay asks for. Every query takes a level number and first goes through
 * CacheSource, which finds the level's settings object and keeps its three setter components until
 * a different level is asked for. Most features come as a pair: an Is… method reads a flag, and
 * the matching getter repeats that check and throws a ParseException when the feature is off or
 * when parallel arrays differ in length. When a level does not override a value, the getter
 * returns a fixed default or one from LevelWorldBij or UnlockMTShopBij.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObreMex.Utils.Math;
using ObreMex.Utils.Random;
using UnityEngine;

public class SettingsInGoParser: ILevelSettingsParser, ISettingsInGoParser
{
	/// <summary>
	/// Components found under the level's settings object by CacheSource. They are replaced
	/// together and belong only to currentLevelLoaded.
	/// </summary>
	LevelSettingsMandatoryEditorSetter lsMand;
	LevelSettingsFacultativeEditorSetter lsFacu;
	LevelSettingsGPGoalEditorSetter lsGoal;
	
	/// <summary>
	/// -1 marks that no level is cached yet, so the first call with a real level number always
	/// loads.
	/// </summary>
	int currentLevelLoaded = -1;
	
	public SettingsInGoParser(){}

	public void CacheSource(int levelNumber)
	{
		// Reloads only when the level changes, so repeated queries for one level cost a single
		// GameObject.Find.
		if (currentLevelLoaded != levelNumber)
		{
			// If the bijector returns a string s, the object searched for is named
			// "LevelSettings_" + s.
			string levelSettingsManager = LevelsNameBijector.GetLevelNumberInString(levelNumber);
			levelSettingsManager = levelSettingsManager.Insert(0, "LevelSettings_");
			
			// Precondition: an active object with exactly this name must exist in the scene.
			// Otherwise GameObject.Find returns null and the next line throws.
			GameObject settings = GameObject.Find(levelSettingsManager);

			// GetComponentInChildren also checks the object itself, so each setter may sit on the
			// root or on a child. A setter that is not found stays null and fails on first use.
			lsMand = settings.GetComponentInChildren<LevelSettingsMandatoryEditorSetter>();
			lsFacu = settings.GetComponentInChildren<LevelSettingsFacultativeEditorSetter>();
			lsGoal = settings.GetComponentInChildren<LevelSettingsGPGoalEditorSetter>();
			
			// Set only after the lookups succeed. A failed Find leaves the previous level number
			// in place, so the next call tries again.
			currentLevelLoaded = levelNumber;
		}
	}

	public int[] GetScoresForStars(int levelNumber)
	{
		CacheSource(levelNumber);
		
		// Indexes 0, 1 and 2 hold the thresholds for stars 1, 2 and 3. The array is new on each
		// call.
		int[] result = new int[3];
		result[0] = lsMand.ScoreStar1;
		result[1] = lsMand.ScoreStar2;
		result[2] = lsMand.ScoreStar3;
	
		return result;
	}

	public int GetScoreForStar(IdStars star, int levelNumber)
	{
		CacheSource(levelNumber);
		
		// Stays 0 for any IdStars value other than the three cases below.
		int result = 0;
		switch (star)
		{
			case IdStars.Star1:
			{
				result =  lsMand.ScoreStar1;

				break;
			}
			
			case IdStars.Star2:
			{
				result = lsMand.ScoreStar2;
				
				break;
			}
			
			case IdStars.Star3:
			{
				result = lsMand.ScoreStar3;
				
				break;
			}
		}
		return result;
	}

	public GameplayMode GetGameplayMode(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsMand.GPMode;
	}

	public int GetMoves(int levelNumber)
	{
		// GetGameplayMode also refreshes the cache, so lsMand belongs to levelNumber.
		// ThrowException never returns, so the value is returned only in MOVES mode.
		if (GetGameplayMode(levelNumber) != GameplayMode.MOVES)
		{
			ThrowException("Invalid Parse Request: la modalità di gameplay è diversa da Moves per il level " + levelNumber);
		}
		// MovesOrSeconds is a move count here and a number of seconds in GetTime. The gameplay
		// mode decides which.
		return lsMand.MovesOrSeconds;
	}

	public int GetTime(int levelNumber)
	{
		if (GetGameplayMode(levelNumber) != GameplayMode.Time)
		{
			ThrowException("Invalid Parse Request: la modalità di gameplay è diversa da Times per il level " + levelNumber);
		}
		return lsMand.MovesOrSeconds;
	}

	public GPTheme GetBgTheme(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsMand.GpMusicTheme;
	}

	public BGImage GetBgImage(int levelNumber)
	{
		CacheSource(levelNumber);
		BGImage result;
		
		// The level's own image is used only when its override flag is set. Otherwise the image is
		// looked up from the level number.
		if (lsMand.OverrideDefaultBGImage)
		{
			result = lsMand.bgImage;
		}
		else
		{
			result = LevelWorldBij.GetBgImageFromLevelNumber(levelNumber);
		}

		return result;
	}

	public GeneratorType GetGeneratorType(int levelNumber)
	{
		CacheSource(levelNumber);
		GeneratorType result;
		
		if (lsMand.OverrideElementGeneratorType)
		{
			result = lsMand.generatorType;
		}
		else
		{
			// Without an override every level uses BY_MOVES, so GetGeneratorByMovesParameters also
			// works for levels with no generator settings.
			result = GeneratorType.BY_MOVES;
		}

		return result;
	}

	public GeneratorByMovesMetaParams GetGeneratorByMovesParameters(int levelNumber)
	{
		// BY_STATIC_LIST passes this check and the one in GetGeneratorByRateParameters, so such
		// levels can read both parameter sets. The second GetGeneratorType call reuses the cache.
		if (GetGeneratorType(levelNumber) != GeneratorType.BY_MOVES && GetGeneratorType(levelNumber) != GeneratorType.BY_STATIC_LIST)
		{
			ThrowException("Invalid Parse Request: la modalità di generazione è diversa da By_Moves per il level " + levelNumber);
		}
		GeneratorByMovesMetaParams result = new GeneratorByMovesMetaParams();

		if (lsMand.OverrideByMovesPars)
		{
			result.InfMin = lsMand.metaInf_min;
			result.InfMax = lsMand.metaInf_max;
			result.SupMin = lsMand.metaSup_min;
			result.SupMax = lsMand.metaSup_max;
		}
		else
		{
			// Fixed defaults used when the level keeps the standard by-moves parameters.
			result.InfMin = 4;
			result.InfMax = 7;
			result.SupMin = 8;
			result.SupMax = 11;
		}
		
		return result;
	}

	public GeneratorByRateParameters GetGeneratorByRateParameters(int levelNumber)
	{
		if (GetGeneratorType(levelNumber) != GeneratorType.BY_RATE && GetGeneratorType(levelNumber) != GeneratorType.BY_STATIC_LIST)
		{
			ThrowException("Invalid Parse Request: la modalità di generazione è diversa da By_Rate per il level " + levelNumber);
		}
		GeneratorByRateParameters result = new GeneratorByRateParameters();
		
		if (lsMand.OverrideGlobalMtDefaultRate)
		{
			result.MtsGlobalSpawnRate = lsMand.mtGlobalSpawnRate;
		}
		else
		{
			// Global spawn rate used when the level does not override it.
			result.MtsGlobalSpawnRate = 0.2f;
		}

		// These two fields are assigned only when the flag is on. Otherwise they keep whatever a
		// new GeneratorByRateParameters starts with.
		if (lsMand.LastNumeHigherChance)
		{
			result.LastNumeHigherChance = true;
			result.LastNumeChance = lsMand.LastNumeChance;
		}

		return result;
	}

	public IList<GeneratorTriggerID> GetActiveGeneratorTriggers(int levelNumber)
	{
		IList<GeneratorTriggerID> settedTriggers = new List<GeneratorTriggerID>();
		
		// IsNumesOnBoardTriggerSetted always returns true, so the list always holds NumesOnBoard
		// exactly once.
		if (IsNumesOnBoardTriggerSetted(levelNumber))
		{
			settedTriggers.Add(GeneratorTriggerID.NumesOnBoard);
		}

		return settedTriggers;
	}

	public bool IsNumesOnBoardTriggerSetted(int levelNumber)
	{
		// Only fills the cache; the answer does not depend on the level's settings.
		CacheSource(levelNumber);
		return true;
	}

	public IntInterval GetNumeOnBoardTriggerParam(int levelNumber)
	{
		// Cannot throw while IsNumesOnBoardTriggerSetted returns true, but this call is what fills
		// the cache lsMand is read from below.
		if (!IsNumesOnBoardTriggerSetted(levelNumber))
		{
			ThrowException("Invalid request: TriggerNumeOnBoard non settato");
		}
		IntInterval result;
		
		if (lsMand.OVR_NumesOnBoardTriggerParam)
		{
			result = new IntInterval(lsMand.MetaInfNumberOfNume, lsMand.MetaSupNumberOfNume);
		}
		else
		{
			// Interval used when the level does not override it.
			result = new IntInterval(4, 5);
		}

		return result;
	}

	public bool AreMagicToolsEnabled(int levelNumber)
	{
		CacheSource(levelNumber);
		// False only when the level overrides the tool list and leaves it empty. Without an
		// override the default list applies, so tools count as enabled whatever the array holds.
		return !(lsMand.OverrideDefaultMtGp && lsMand.magicToolsInGP.Length == 0); 
	}

	public IDMagicTools[] GetEnabledMagicTools(int levelNumber)
	{
		if (!AreMagicToolsEnabled(levelNumber))
		{
			ThrowException("Invalid request: MagicTools non attivi");
		}
		IDMagicTools[] result;
		
		// Copies the level's list into a new array, so changes to the result do not reach the
		// component.
		if (lsMand.OverrideDefaultMtGp)
		{
			result = new IDMagicTools[lsMand.magicToolsInGP.Length];
			Array.Copy(lsMand.magicToolsInGP, result, result.Length);
		}
		else
		{
			// Nine default tools for levels that keep the standard list.
			result = new[]
			{
				IDMagicTools.idMultiplierSignal2x,
				IDMagicTools.idQuadSignal,
				IDMagicTools.idMultiplierSignalMax,
				IDMagicTools.idMagneticField,
				IDMagicTools.idMultiplierSignal3x,
				IDMagicTools.idClockStop,
				IDMagicTools.idNumberSwap,
				IDMagicTools.idColorSwap,
				IDMagicTools.idShuffle,
			};
		}


		return result;
	}

	public MagicToolsSpawnRate[] GetEnabledMagicToolsSpawnRate(int levelNumber)
	{
		if (!AreMagicToolsEnabled(levelNumber))
		{
			ThrowException("Invalid request: MagicTools non attivi");
		}
		MagicToolsSpawnRate[] result = null;

		
		// As in the editor, the rates count only with the designer's tools; else every tool gets an equal share.
		if (lsMand.OverrideDefaultMtGp && lsMand.OverrideMtSpawnRate)
		{
			// Each tool pairs with the rate at the same index, so both arrays must have the same
			// length.
			if (lsMand.magicToolsInGP.Length != lsMand.mtSpawnRates.Length)
			{
				ThrowException("Invalid MbSpawnRate Settings: settaggi dello spawnrate dei Mt errati per il livello: " + levelNumber);
			}
			result = new MagicToolsSpawnRate[lsMand.magicToolsInGP.Length];
			for (int i = 0; i < lsMand.magicToolsInGP.Length; i++)
			{
				// Designer rates are passed on as they are, with no scaling to a total.
				result[i] = new MagicToolsSpawnRate(lsMand.magicToolsInGP[i], lsMand.mtSpawnRates[i]);
			}
		}
		else
		{
			// Returns either the level's own tools or the nine defaults, and repeats the enabled
			// check.
			IDMagicTools[] enabledMt = GetEnabledMagicTools(levelNumber);
			result = new MagicToolsSpawnRate[enabledMt.Length];
			
			// Equal share out of 100. The nine default tools get 100/9 ≈ 11.11 each, and a level
			// that overrides with four tools but not their rates gives 25 each. The list is never
			// empty here, because AreMagicToolsEnabled rejects that case.
			float olMagneticSpawnRate = 100f/(enabledMt.Length);
			for (int i = 0; i < enabledMt.Length; i++)
			{
				result[i] = new MagicToolsSpawnRate(enabledMt[i], olMagneticSpawnRate);
			}
		}

		
		return result;
	}

	public bool IsSettingsScriptExecutionRequested(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsMand.ExecuteCustomSettingsScript;
	}

	public ILevelSettingsScript GetSettingsScript(int levelNumber)
	{
		if (!IsSettingsScriptExecutionRequested(levelNumber))
		{
			ThrowException("Invalid Request: non è richiesta nessuna esecuzione di script per il level " + levelNumber);
		}
		// Looks only on the GameObject that holds lsMand, not on its children.
		ILevelSettingsScript result = lsMand.GetComponent<ILevelSettingsScript>();
		if (result == null)
		{
			ThrowException("Non è stato trovato nessuno Script che estende l'interfaccia ILevelSettingsScript attachato ai settings del level " + levelNumber);
		}
		return result;
	}

	public IDCharacters GetCharacters(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.CharacterInScene;
	}

	public bool IsTutorialLevel(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.IsTutorialLevel;
	}

	public bool IsCestinoActivated(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.ACTIVATE_Cestino;
	}

	public bool IsGuantoActivated(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.ACTIVATE_Guanto;
	}

	public GameColors[] GetGameColorSequence(int levelNumber)
	{
		CacheSource(levelNumber);
		GameColors[] result;

		if (lsFacu.OVR_DefaultGameColors)
		{
			if (lsFacu.ChooseRandomColors)
			{
				// Picks QuantityToChooseFrom4RandomColors entries from initialColors through
				// RandomUtil. The result is not cached, so repeated calls can give different
				// sequences.
				result = RandomUtil.ChooseElements(lsFacu.QuantityToChooseFrom4RandomColors, lsFacu.initialColors).ToArray();
			}
			else
			{
				result = new GameColors[lsFacu.initialColors.Length];
				// Copies into a new array, so changes to the result do not reach the component.
				Array.Copy(lsFacu.initialColors, result, result.Length);
			}
		}
		else
		{
			// Three default colours for levels that do not override them.
			result = new[]
			{
				GameColors.YELLOW,
				GameColors.RED,
				GameColors.VIOLET,
			};
		}
		
		return result;
	}

	public bool IsContinueSequenceFromPrevLev(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.ContinueSequenceFromPrevLev;
	}

	public int[] GetNumberSequence(int levelNumber)
	{
		CacheSource(levelNumber);
		int[] result;
		
		if (lsFacu.OVR_DefaultNumbers)
		{
			result = new int[lsFacu.NumberSequence.Length];
			Array.Copy(lsFacu.NumberSequence, result, result.Length);
		}
		else
		{
			// Default numbers come from the level number through LevelWorldBij.
			result = LevelWorldBij.getInitialNumbers4Level(levelNumber);
		}

		return result;
	}

	public NumberGenerationMode GetNumberGenerationMode(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.numberGenMode;
	}

	public bool IsColorEnergyBarEnabled(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.ACTIVE_ColorBar;
	}

	public EnergyBarSettingsByHuman GetColorEnergyBarParams(int levelNumber)
	{
		if (!IsColorEnergyBarEnabled(levelNumber))
		{
			ThrowException("Invalid request: Color Energy bar non attiva");
		}
		
		// Arguments go in the order energy, good moves to fill, bad moves to unfill.
		return new EnergyBarSettingsByHuman(lsFacu.ColorBarEnergy, lsFacu.ColorBarGoodMovesToFill,
			lsFacu.ColorBarBadMovesToUnFill);
	}

	public bool IsNumberEnergyBarEnabled(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.ACTIVE_NumberBar;
	}

	public EnergyBarSettingsByHuman GetNumberEnergyBarParams(int levelNumber)
	{
		if (!IsNumberEnergyBarEnabled(levelNumber))
		{
			ThrowException("Invalid request: Number Energy bar non attiva");
		}
		return new EnergyBarSettingsByHuman(lsFacu.NumberBarEnergy, lsFacu.NumberBarGoodMovesToFill,
			lsFacu.NumberBarBadMovesToUnFill);
	}

	public bool IsInitialBoardStateSetted(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.SET_InitialBoardState;
	}

	public BoxContent[] GetInitialBoardStateParams(int levelNumber)
	{
		if (!IsInitialBoardStateSetted(levelNumber))
		{
			ThrowException("Invalid request: Initial Board State non settato");
		}
		
		// Controlli di consistenza setting
		if (lsFacu.IdBoxes.Length != lsFacu.NumeColor.Length || lsFacu.NumeColor.Length != lsFacu.NumeNumber.Length)
		{
			ThrowException("Invalid Settings: Settaggi dello stato iniziale della board errati per il livello " + levelNumber);
		}
		
		// IdBoxes, NumeColor and NumeNumber are parallel arrays. Index i puts a nume of colour
		// NumeColor[i] and number NumeNumber[i] into box IdBoxes[i], so two boxes need exactly two
		// colours and two numbers, or the check above throws.
		BoxContent[] result = new BoxContent[lsFacu.IdBoxes.Length];

		
		for (int i = 0; i < lsFacu.IdBoxes.Length; i++)
		{
			NumeModel num = new NumeModel(lsFacu.NumeColor[i], lsFacu.NumeNumber[i]);
			result[i] = BoxContent.OnlyNume(lsFacu.IdBoxes[i], num);
		}
		
		
		return result;
	}

	public bool IsInitialMultiplierStateSetted(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.SET_InitialMultiplierState;
	}

	public IMultiplierParameter[] GetInitialMultiplierStateParams(int levelNumber)
	{
		if (!IsInitialMultiplierStateSetted(levelNumber))
		{
			ThrowException("Invalid request: Initial Multiplier State non settato");
		}
		
		// Controlli di consistenza setting
		if (lsFacu.MultiplierSides.Length != lsFacu.MultiplierColors.Length ||
		    lsFacu.MultiplierSides.Length != lsFacu.MultiplierFactors.Length)
		{
			ThrowException("Invalid Settings: Settaggi dello stato iniziale dei multiplier errati per il livello " + levelNumber);
		}
		
		int quantityMultiplier = lsFacu.MultiplierSides.Length;
		// Entry i joins MultiplierSides[i], MultiplierColors[i] and MultiplierFactors[i]. The
		// MultiplierParameter array is returned as IMultiplierParameter[] through array
		// covariance.
		MultiplierParameter[] result = new MultiplierParameter[quantityMultiplier];

		for (int i = 0; i < quantityMultiplier; i++)
		{
			result[i] = new MultiplierParameter
			{
				Factor = lsFacu.MultiplierFactors[i],
				Color = lsFacu.MultiplierColors[i],
				Side = lsFacu.MultiplierSides[i]
			};
		}

		return result;
	}

	public bool IsFoxyBossActivated(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsFacu.ACTIVATE_FoxyBoss;
	}

	public IDCharacters GetFoxyBossId(int levelNumber)
	{
		if (!IsFoxyBossActivated(levelNumber))
		{
			ThrowException("Invalid Parse Request. Foxy Boss non attivo per il livello: " + levelNumber);
		}

		return lsFacu.FoxyBossId;
	}

	public BossPowers GetFoxyBossPowers(int levelNumber)
	{
		if (!IsFoxyBossActivated(levelNumber))
		{
			ThrowException("Invalid Parse Request. Foxy Boss non attivo per il livello: " + levelNumber);
		}
		// Starts from a default BossPowers. Attack frequency, multiple-attack ranges and the two
		// flags change only when OVR_DefaultBossAttackParams is set, and powers are added
		// separately below.
		BossPowers result = new BossPowers();
		
		// FREQUENZA CHE IL BOSS SUBISCE UN ATTACCO (NON DA IL VIA AD UN ATTACCO, VEDI EBraPatam.Freq)
		if (lsFacu.OVR_DefaultBossAttackParams)
		{
			result.SetAttackFrequency(lsFacu.AttackMovesFrequencyMetaInf,
				lsFacu.AttackMovesFrequencyMetaSup);
			result.SetMultipleAttackMetaParams(lsFacu.AttackRageMetaInf,
				lsFacu.AttackRageMetaSup);
			
			if (lsFacu.DontAllowSamePowerInSingleAttack)
			{
				result.DisableSamePowersInSameAttack();
			}
			if (lsFacu.MultipleAttacksOnSameBoxAllowed)
			{
				result.AllowMultipleAttackOnSameBox();
			}
		}
		
		if (lsFacu.OVR_BossPowers)
		{
			if (lsFacu.OVR_BossPowerRate)
			{
				// Rates pair with powers by index, so both arrays need the same length.
				if (lsFacu.BossPowers.Length != lsFacu.BossPowersRate.Length)
				{
					ThrowException("Invalid BossPowers rate Settings per il livello " + levelNumber);
				}
				for (int i = 0; i < lsFacu.BossPowers.Length; i++)
				{
					result.AddPower(lsFacu.BossPowers[i], lsFacu.BossPowersRate[i]);
				}
			}
			else
			{
				for (int i = 0; i < lsFacu.BossPowers.Length; i++)
				{
					// Equal share out of 1, unlike the share out of 100 for magic tools, so four
					// powers get 0.25 each. An empty array adds no power and the division is never
					// evaluated.
					result.AddPower(lsFacu.BossPowers[i], 1f / lsFacu.BossPowers.Length);
				}
			}
		}
		else
		{
			// Five default powers; their rates are left to AddPowers.
			result.AddPowers(new []
			{
				IDMagicTools.idClockAdd,
				IDMagicTools.idBomb,
				IDMagicTools.idMultiplierSignal2x,
				IDMagicTools.idClockStop,
				IDMagicTools.idMagneticField,
			});
		}
		
		
		return result;
	}

	public IDMagicTools[] GetUiInfBooster(int levelNumber)
	{
		CacheSource(levelNumber);
		IDMagicTools[] result;

		if (lsFacu.OVR_UiInfBooster)
		{
			// Returns the component's own array, not a copy, so a caller that changes it changes
			// the level's settings.
			result = lsFacu.Boosters;
			if (result.Length > 3 || result.Length < 0)
			{
				// The only direct throw in this class, and a plain Exception rather than a
				// ParseException. More than three boosters is rejected.
				throw new Exception("Invalid number of booster setted on level " + levelNumber);
			}
		}
		else
		{
			// Picks as many tools as the shop has places at this level, chosen from the tools the
			// shop offers at this level.
			int availableInShop = UnlockMTShopBij.GetAvailableMtShopPlaces(levelNumber);
			result = RandomUtil.ChooseElements(availableInShop,
				UnlockMTShopBij.GetCurrentLevelAvaiableMagicToolsShop(levelNumber)).ToArray();
		}

		return result;
	}

	public bool IsUseAllMovesActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_UseAllMoves;
	}

	public bool IsUseAllTimeActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_UseAllTime;
	}

	public bool IsTripAtLeastThisNumberActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_TripAtLeastThisNumber;
	}

	public INumberTripTargetParam GetTripAtLeastThisNumberParam(int levelNumber)
	{
		if (!IsTripAtLeastThisNumberActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target TripAtLeastThisNumber non settato");
		}

		return new NumberTripTargetParam(lsGoal.numeNumberAtLeastToTrip, lsGoal.numeColorAtLeastToTrip);
	}

	public bool IsTripExactlyThisNumberActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_TripExactlyTheseNumbers;
	}

	public INumberTripTargetParam[] GetTripExactlyTheseNumbersParams(int levelNumber)
	{
		if (!IsTripExactlyThisNumberActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target TripExactlyTheseNumbers non settato");
		}
		// Number i and colour i form one target, so both arrays need the same length.
		if (lsGoal.numeNumbersExactlyToTrip.Length != lsGoal.numeColorsExactlyToTrip.Length)
		{
			ThrowException("Invalid Settings: Settaggi del Target TripExactlyTheseNumbers errati per il livello " + levelNumber);
		}
		
		INumberTripTargetParam[] result = new INumberTripTargetParam[lsGoal.numeNumbersExactlyToTrip.Length];

		for (int i = 0; i < lsGoal.numeNumbersExactlyToTrip.Length; i++)
		{
			result[i] = new NumberTripTargetParam(lsGoal.numeNumbersExactlyToTrip[i], lsGoal.numeColorsExactlyToTrip[i]);
		}
		
		return result;
	}

	public bool IsReachAtLeastThisNumberActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_ShowAtLeastThisNumber;
	}

	public int GetReachAtLeastThisNumberTargetParam(int levelNumber)
	{
		if (!IsReachAtLeastThisNumberActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target ShowAtLeastThisNumber non settato");
		}

		return lsGoal.NumeNumberToShow;
	}

	public bool IsMatchMultiplierTargetActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_MatchMultipliers;
	}

	public IMultiplierTargetParam[] GetMatchMultiplierTargetActive(int levelNumber)
	{
		if (!IsMatchMultiplierTargetActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target MatchMultiplier non settato");
		}

		if (lsGoal.MultState_Factor.Length != lsGoal.MultState_Color.Length ||
		    lsGoal.MultState_Color.Length != lsGoal.MultState_Side.Length)
		{
			ThrowException("Invalid Target Settings: settaggi MatchMultiplierTarget errati per il livello: " + levelNumber);
		}
		IMultiplierTargetParam[] result = new IMultiplierTargetParam[lsGoal.MultState_Factor.Length];

		// Factor, colour and side at the same index form one multiplier target.
		for (int i = 0; i < lsGoal.MultState_Factor.Length; i++)
		{
			result[i] = new MultiplierTargetParameter(lsGoal.MultState_Factor[i], lsGoal.MultState_Color[i], lsGoal.MultState_Side[i]);
		}

		return result;
	}

	public bool IsMatchThisBoardStateActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_MatchThisBoardState;
	}

	public IBoardStateParameter[] GetMatchThisBoardStateParams(int levelNumber)
	{
		if (!IsMatchThisBoardStateActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target MatchThisBoardState non settato");
		}
		if (lsGoal.BoardState_Factor.Length != lsGoal.BoardState_Color.Length ||
			lsGoal.BoardState_Color.Length != lsGoal.BoardState_Side.Length)
		{
			ThrowException("Invalid Target Settings: settaggi MatchThisBoardState errati per il livello: " + levelNumber);
		}
		IBoardStateParameter[] result = new IBoardStateParameter[lsGoal.BoardState_Factor.Length];

		for (int i = 0; i < lsGoal.BoardState_Factor.Length; i++)
		{
			// Factor, colour and side at the same index form one board-state entry.
			result[i] = new BoardStateParameter(lsGoal.BoardState_Factor[i], lsGoal.BoardState_Color[i], lsGoal.BoardState_Side[i]);
		}

		return result;
	}

	public bool IsCollectNumesTargetActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_CollectNumes;
	}

	public ICollectTargetParameters GetCollectNumesTargetParams(int levelNumber)
	{
		if (!IsCollectNumesTargetActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target CollectNumes non settato");
		}

		if (lsGoal.ColorsToCollect.Length != lsGoal.QuanityToCollect.Length)
		{
			ThrowException("Invalid Target Settings: settaggi CollectNumesTarget errati per il livello: " + levelNumber);
		}
		
		CollectTargetParameters result = new CollectTargetParameters();

		// One AddNumeToCollect call per colour, with the quantity at the same index.
		for (int i = 0; i < lsGoal.ColorsToCollect.Length; i++)
		{
			result.AddNumeToCollect(lsGoal.ColorsToCollect[i], lsGoal.QuanityToCollect[i]);
		}

		return result;
	}

	public bool IsDefeatBossTargetActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_DefeatBoss;
	}

	public BossTargetParam GetDefeatBossTargetParam(int levelNumber)
	{
		if (!IsDefeatBossTargetActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target DefeatBoss non settato");
		}

		// Life and armour are copied directly. Powers are built the same way as in
		// GetFoxyBossPowers, but from lsGoal's own fields, so the two sets of settings stay
		// independent.
		BossTargetParam result = new BossTargetParam();
		result.BossLife = lsGoal.BossEnergy;
		result.NumberArmor = lsGoal.BossNumberArmor;
		result.ColorArmor = lsGoal.BossColorsArmor;
		
		BossPowers bossPowers = new BossPowers();
		
		// FREQUENZA CHE IL BOSS SUBISCE UN ATTACCO (NON DA IL VIA AD UN ATTACCO, VEDI EBraPatam.Freq)
		if (lsGoal.OVR_DefaultBossAttackParams)
		{
			bossPowers.SetAttackFrequency(lsGoal.AttackFrequencyMetaInf,
				lsGoal.AttackFrequencyMetaSup);
			bossPowers.SetMultipleAttackMetaParams(lsGoal.MetaInfMultipleAttack,
				lsGoal.MetaSupMultipleAttack);
			
			if (lsGoal.DisableSamePowerInSameAttack)
			{
				bossPowers.DisableSamePowersInSameAttack();
			}
			if (lsGoal.AreMultipleAttacksOnSameBoxAllowed)
			{
				bossPowers.AllowMultipleAttackOnSameBox();
			}
		}
		
		if (lsGoal.OVR_BossPowers)
		{
			if (lsGoal.OVR_BossPowersRate)
			{
				if (lsGoal.BossPowers.Length != lsGoal.BossPowersRate.Length)
				{
					ThrowException("Invalid BossPowers Settings per il livello " + levelNumber);
				}
				for (int i = 0; i < lsGoal.BossPowers.Length; i++)
				{
					bossPowers.AddPower(lsGoal.BossPowers[i], lsGoal.BossPowersRate[i]);
				}
			}
			else
			{
				for (int i = 0; i < lsGoal.BossPowers.Length; i++)
				{
					// Equal share out of 1, so three powers get about 0.333 each.
					bossPowers.AddPower(lsGoal.BossPowers[i], 1f / lsGoal.BossPowers.Length);
				}
			}
		}
		else
		{
			bossPowers.AddPowers(new []
			{
				IDMagicTools.idClockAdd,
				IDMagicTools.idBomb,
				IDMagicTools.idMultiplierSignal2x,
				IDMagicTools.idClockStop,
				IDMagicTools.idMagneticField,
			});
		}

		result.BossPowers = bossPowers;
		
		return result;
	}

	public bool IsSaveElementTargetActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_SaveElement;
	}

	public CageElement GetElementToSave(int levelNumber)
	{
		if (!IsSaveElementTargetActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target SaveNumes non settato");
		}

		return lsGoal.ElementToSave;
	}

	public int GetCageEnergy(int levelNumber)
	{
		// Guarded by the same flag as GetElementToSave.
		if (!IsSaveElementTargetActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target SaveNumes non settato");
		}

		return lsGoal.CageEnergy;
	}

	public bool IsClearBoardTargetActive(int levelNumber)
	{
		CacheSource(levelNumber);
		return lsGoal.GOAL_ClearBoard;
	}

	public int GetClearBoardTargetParam(int levelNumber)
	{
		if (!IsClearBoardTargetActive(levelNumber))
		{
			ThrowException("Invalid Parse Request: Target ClearBoard non settato");
		}
		return lsGoal.NeededClearBoard;
	}

	/// <summary>
	/// Every guard except the booster count in GetUiInfBooster throws through here as a
	/// ParseException. The compiler cannot see that this never returns, so each getter still needs
	/// its own return after the call.
	/// </summary>
	void ThrowException(string message)
	{
		throw new ParseException(message);
	}
}
