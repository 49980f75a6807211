/*
 * Inspector-only component listing a level's goals: use all moves or time, collect pieces by
 * color, show or trip given numbers, match a board state, clear the board, defeat a boss and save
 * a caged element, plus two goals grouped as DEPRECATI. Each GOAL_ toggle reveals its own
 * parameters through EasyEditor visibility attributes. Parallel arrays are drawn side by side, and
 * only the collect lists get a length-check error.
 */
using UnityEngine;

public class LevelSettingsGPGoalEditorSetter : MonoBehaviour
{
	
	public bool GOAL_UseAllMoves;
	public bool GOAL_UseAllTime;
	
	public bool GOAL_CollectNumes;
	/// <summary>
	/// ColorsToCollect and QuanityToCollect are paired columns, so entry i of one lines up with
	/// entry i of the other.
	/// </summary>
	[EasyEditor.Visibility(id = "GOAL_CollectNumes", value = true)]
	[EasyEditor.BeginHorizontal]
	public GameColors[] ColorsToCollect = new GameColors[] {};
	
	[EasyEditor.Message(text = "The two lists must have the same length", messageType = EasyEditor.MessageType.Error, method = "collectArraysDifferentLength")]
	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility(id = "GOAL_CollectNumes", value = true)]
	public int[] QuanityToCollect = new int[] {};
	
	public bool GOAL_ShowAtLeastThisNumber;
	[EasyEditor.Visibility(id = "GOAL_ShowAtLeastThisNumber", value = true)]
	public int NumeNumberToShow;
	
	public bool GOAL_TripExactlyTheseNumbers;
	/// <summary>
	/// The exact-trip numbers and colors are paired columns with no length check.
	/// </summary>
	[EasyEditor.Visibility(id = "GOAL_TripExactlyTheseNumbers", value = true)]
	[EasyEditor.BeginHorizontal]
	public int[] numeNumbersExactlyToTrip = new int[] {};

	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility(id = "GOAL_TripExactlyTheseNumbers", value = true)]
	public GameColors[] numeColorsExactlyToTrip = new GameColors[] {};
	
	public bool GOAL_MatchThisBoardState;
	/// <summary>
	/// The board-state side, color and factor columns have no length check, unlike the
	/// initial-state arrays in the facultative settings.
	/// </summary>
	[EasyEditor.Visibility(id = "GOAL_MatchThisBoardState", value = true)]
	[EasyEditor.BeginHorizontal]
	public IDSides[] BoardState_Side = new IDSides[]{};
	[EasyEditor.Visibility(id = "GOAL_MatchThisBoardState", value = true)]
	public GameColors[] BoardState_Color = new GameColors[]{};
	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility(id = "GOAL_MatchThisBoardState", value = true)]
	public int[] BoardState_Factor = new int[]{};
	
	public bool GOAL_ClearBoard;
	[EasyEditor.Visibility(id = "GOAL_ClearBoard", value = true)]
	public int NeededClearBoard = 0;
	
	public bool GOAL_DefeatBoss;
	/// <summary>
	/// Boss energy and armor show only while GOAL_DefeatBoss is checked.
	/// </summary>
	[EasyEditor.Visibility(id = "GOAL_DefeatBoss", value = true)]
	public int BossEnergy;
	[EasyEditor.Visibility(id = "GOAL_DefeatBoss", value = true)]
	public int BossNumberArmor;
	[EasyEditor.Visibility(id = "GOAL_DefeatBoss", value = true)]
	public GameColors[] BossColorsArmor = new GameColors[]{};

	/// <summary>
	/// These overrides mirror the facultative setter's boss fields under other names; their
	/// dependents follow OVR_DefaultBossAttackParams alone, not GOAL_DefeatBoss.
	/// </summary>
	[UnityEngine.Header("Boss Attack Pars")]
	[EasyEditor.Visibility(id = "GOAL_DefeatBoss", value = true)]
	public bool OVR_DefaultBossAttackParams = false;
	[EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
	public int AttackFrequencyMetaInf = 0;
	[EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
	public int AttackFrequencyMetaSup = 0;
	[EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
	public int MetaInfMultipleAttack = 0;
	[EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
	public int MetaSupMultipleAttack = 0;
	[EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
	public bool DisableSamePowerInSameAttack = false;
	[EasyEditor.Visibility(id = "OVR_DefaultBossAttackParams", value = true)]
	public bool AreMultipleAttacksOnSameBoxAllowed;
	[EasyEditor.Visibility(id = "GOAL_DefeatBoss", value = true)]
	[EasyEditor.BeginHorizontal]
	public bool OVR_BossPowers = false;
	[EasyEditor.Visibility(id = "OVR_BossPowers", value = true)]
	[EasyEditor.EndHorizontal]
	public bool OVR_BossPowersRate = false;
	[EasyEditor.Visibility(id = "OVR_BossPowers", value = true)]
	[EasyEditor.BeginHorizontal]
	public IDMagicTools[] BossPowers = new IDMagicTools[]{};
	/// <summary>
	/// This Visibility uses the positional form, which names overrideBossPowerRateVisibility as the
	/// method to call.
	/// </summary>
	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility("overrideBossPowerRateVisibility")]
	public float[] BossPowersRate = new float[]{};


	public bool GOAL_SaveElement;
	[EasyEditor.Visibility(id = "GOAL_SaveElement", value = true)]
	public CageElement ElementToSave;
	[EasyEditor.Visibility(id = "GOAL_SaveElement", value = true)]
	public int CageEnergy;

	/// <summary>
	/// Fields from here on sit in the DEPRECATI group.
	/// </summary>
	[EasyEditor.Inspector(group = "DEPRECATI")]
	public bool GOAL_TripAtLeastThisNumber;
	[EasyEditor.Visibility(id = "GOAL_TripAtLeastThisNumber", value = true)]
	public GameColors numeColorAtLeastToTrip = GameColors.NO_COLOR;
	[EasyEditor.Visibility(id = "GOAL_TripAtLeastThisNumber", value = true)]
	public int numeNumberAtLeastToTrip = 0;
	
	/// <summary>
	/// These arrays run factor, color, side, the reverse of the board-state column order above.
	/// </summary>
	public bool GOAL_MatchMultipliers;
	[EasyEditor.Visibility(id = "GOAL_MatchMultipliers", value = true)]
	[EasyEditor.BeginHorizontal]
	public int[] MultState_Factor = new int[]{};
	[EasyEditor.Visibility(id = "GOAL_MatchMultipliers", value = true)]
	public GameColors[] MultState_Color = new GameColors[]{};
	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility(id = "GOAL_MatchMultipliers", value = true)]
	public IDSides[] MultState_Side = new IDSides[]{};
	
	
	#pragma warning disable 0618
	/// <summary>
	/// Called by name from the Message on QuanityToCollect; e.g. three colors and two quantities
	/// show the error.
	/// </summary>
	private bool collectArraysDifferentLength()
	{
		return ColorsToCollect.Length != QuanityToCollect.Length;
	}
	/// <summary>
	/// The rate column needs both boss-power toggles on.
	/// </summary>
	private bool overrideBossPowerRateVisibility()
	{
		return this.OVR_BossPowers && this.OVR_BossPowersRate;
	}
	
}
