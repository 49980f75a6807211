/*
 * Inspector-only component holding optional per-level settings: characters, Foxy boss, extra
 * elements, colors, numbers, initial board and multiplier state, energy bars and booster
 * overrides. EasyEditor attributes group the fields and show each dependent field only while its
 * toggle, or a named visibility method, is true. Error messages appear when the private check
 * methods return true. Those methods are referred to only by name inside attribute strings, so
 * renaming one breaks the link with its attribute.
 */
using UnityEngine;
using System;


public class LevelSettingsFacultativeEditorSetter : MonoBehaviour
{
	[EasyEditor.Inspector(group = "Characters in GP")]
	public IDCharacters CharacterInScene;
	public bool IsTutorialLevel;

	[UnityEngine.Header("Foxy Boss")]
    public bool ACTIVATE_FoxyBoss;
    /// <summary>
    /// FoxyBossId and the two override toggles appear only while ACTIVATE_FoxyBoss is checked.
    /// </summary>
    [EasyEditor.Visibility(id="ACTIVATE_FoxyBoss", value=true)]
    public IDCharacters FoxyBossId;
    [EasyEditor.Visibility(id = "ACTIVATE_FoxyBoss", value = true)]
    public bool OVR_DefaultBossAttackParams = false;
    /// <summary>
    /// These bounds and flags depend only on OVR_DefaultBossAttackParams, so they stay visible if
    /// that toggle was left on after ACTIVATE_FoxyBoss is turned off.
    /// </summary>
    [EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
    public int AttackMovesFrequencyMetaInf = 0;
    [EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
    public int AttackMovesFrequencyMetaSup = 0;
    [EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
    public int AttackRageMetaInf = 0;
    [EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
    public int AttackRageMetaSup = 0;
    [EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
    public bool DontAllowSamePowerInSingleAttack = false;
    [EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
    public bool MultipleAttacksOnSameBoxAllowed;
    /// <summary>
    /// BeginHorizontal and EndHorizontal lay OVR_BossPowers and OVR_BossPowerRate out on one row.
    /// </summary>
    [EasyEditor.Visibility(id = "ACTIVATE_FoxyBoss", value = true)]
    [EasyEditor.BeginHorizontal]
    public bool OVR_BossPowers = false;
    [EasyEditor.EndHorizontal]
    [EasyEditor.Visibility(id = "OVR_BossPowers", value = true)]
    public bool OVR_BossPowerRate = false;
	/// <summary>
	/// BossPowers and BossPowersRate form side-by-side columns; the rate column shows only when
	/// overrideBossPowerRateVisibility returns true, and the two lengths are not checked.
	/// </summary>
	[EasyEditor.BeginHorizontal]
	[EasyEditor.Visibility(id = "OVR_BossPowers", value = true)]
	public IDMagicTools[] BossPowers = new IDMagicTools[]{};
	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility(method = "overrideBossPowerRateVisibility")]
	public float[] BossPowersRate = new float[]{};
    
	[EasyEditor.Inspector(group = "Additional Elements")]
    public bool ACTIVATE_Cestino;
    public bool ACTIVATE_Guanto;
	
	[EasyEditor.Inspector(group = "Colors in GP")]
	public bool OVR_DefaultGameColors;
	/// <summary>
	/// initialColors appears only while OVR_DefaultGameColors is checked.
	/// </summary>
	[EasyEditor.Visibility(id = "OVR_DefaultGameColors", value = true)]
	public GameColors[] initialColors;
	
	public bool ChooseRandomColors;
	/// <summary>
	/// Shown only while ChooseRandomColors is checked.
	/// </summary>
	[EasyEditor.Visibility(id = "ChooseRandomColors", value = true)]
	public int QuantityToChooseFrom4RandomColors;

	
	[EasyEditor.Inspector(group = "Numbers in GP")]
	public NumberGenerationMode numberGenMode;
	public bool OVR_DefaultNumbers;
	[EasyEditor.Visibility(id = "OVR_DefaultNumbers", value = true)]
	public int[] NumberSequence;
	public bool ContinueSequenceFromPrevLev = false;


	/// <summary>
	/// The error shows when areBoardStateArraysDifferentLength finds unequal lengths; e.g. two
	/// IdBoxes, two NumeColor and one NumeNumber raise it.
	/// </summary>
	[EasyEditor.Message(text = "Careful. Arrays must have the same length", messageType = EasyEditor.MessageType.Error, method = "areBoardStateArraysDifferentLength")]
    [EasyEditor.Inspector(group = "Initial Board State")]
    public bool SET_InitialBoardState;
    /// <summary>
    /// IdBoxes, NumeColor and NumeNumber are edited as three parallel columns on one row, so entry
    /// i of each lines up.
    /// </summary>
    [EasyEditor.Visibility(id = "SET_InitialBoardState", value = true)]
    [EasyEditor.BeginHorizontal]
    public IDBoxes[] IdBoxes = new IDBoxes[]{};
    [EasyEditor.Visibility(id = "SET_InitialBoardState", value = true)]
    public GameColors[] NumeColor = new GameColors[]{};
    [EasyEditor.Visibility(id = "SET_InitialBoardState", value = true)]
	[EasyEditor.EndHorizontal]
    public int[] NumeNumber = new int[]{};
    
	/// <summary>
	/// The same length rule applies to MultiplierSides, MultiplierColors and MultiplierFactors.
	/// </summary>
	[EasyEditor.Message(text = "Careful. Arrays must have the same length", messageType = EasyEditor.MessageType.Error, method = "areMultiplierStateArraysDifferentLength")]
	[EasyEditor.Inspector(group = "Initial Multipliers State")]
	public bool SET_InitialMultiplierState;
	[EasyEditor.Visibility(id = "SET_InitialMultiplierState", value = true)]
	public IDSides[] MultiplierSides = new IDSides[]{};
	[EasyEditor.Visibility(id = "SET_InitialMultiplierState", value = true)]
	public GameColors[] MultiplierColors = new GameColors[]{};
	/// <summary>
	/// Range keeps each factor between 1 and 10 in the inspector.
	/// </summary>
	[UnityEngine.Range(1,10)]
	[EasyEditor.Visibility(id = "SET_InitialMultiplierState", value = true)]
	public int[] MultiplierFactors;
	

	/// <summary>
	/// Each bar's move counts and energy appear only while its ACTIVE toggle is checked; energy
	/// defaults to 100.
	/// </summary>
	[EasyEditor.Inspector(group="Energy Bars")]
	public bool ACTIVE_ColorBar;
	[EasyEditor.Visibility(id = "ACTIVE_ColorBar", value = true)]
	public int ColorBarGoodMovesToFill;
	[EasyEditor.Visibility(id = "ACTIVE_ColorBar", value = true)]
	public int ColorBarBadMovesToUnFill;
	[EasyEditor.Visibility(id = "ACTIVE_ColorBar", value = true)]
	public float ColorBarEnergy = 100;
	
	public bool ACTIVE_NumberBar;
	[EasyEditor.Visibility(id = "ACTIVE_NumberBar", value = true)]
	public int NumberBarGoodMovesToFill;
	[EasyEditor.Visibility(id = "ACTIVE_NumberBar", value = true)]
	public int NumberBarBadMovesToUnFill;
	[EasyEditor.Visibility(id = "ACTIVE_NumberBar", value = true)]
	public float NumberBarEnergy = 100;
	
	
	/// <summary>
	/// The error appears when more than three boosters are listed; e.g. four entries raise it,
	/// three do not.
	/// </summary>
	[EasyEditor.Inspector(group="Boosters in UI Inf")]
	[EasyEditor.Message(text = "Careful. No more than 3 MT are allowed in game!", messageType = EasyEditor.MessageType.Error, method = "moreThanThreeMTSetted")]
	public bool OVR_UiInfBooster;
	[EasyEditor.Visibility(id = "OVR_UiInfBooster", value = true)]
	public IDMagicTools[] Boosters = new IDMagicTools[]{};

	#pragma warning disable 0618, 0414

	/// <summary>
	/// The rate column needs both boss-power toggles on.
	/// </summary>
	private bool overrideBossPowerRateVisibility()
	{
		return this.OVR_BossPowers && this.OVR_BossPowerRate;
	}
	
	/// <summary>
	/// True when any of the three lengths differs from another.
	/// </summary>
	private bool areBoardStateArraysDifferentLength()
	{
		return IdBoxes.Length != NumeColor.Length || IdBoxes.Length != NumeNumber.Length || NumeColor.Length != NumeNumber.Length;
	}
	private bool areMultiplierStateArraysDifferentLength()
	{
		return MultiplierSides.Length != MultiplierColors.Length || 
			MultiplierSides.Length != MultiplierFactors.Length || MultiplierColors.Length != MultiplierFactors.Length;
	}

	/// <summary>
	/// Only the count is checked, so a tool listed twice counts twice.
	/// </summary>
	private bool moreThanThreeMTSetted()
	{
		return Boosters.Length > 3;
	}

}
