/*
 * Inspector-only component with the required level settings: moves-or-time mode and amount, three
 * star scores, music theme, element generator overrides, magic-tool overrides and background
 * image. EasyEditor messages flag star scores of zero or out of order. Private visibility methods
 * show only the generator parameters that fit the chosen generator type, and only while that type
 * is overridden.
 */
using UnityEngine;
using System;


public class LevelSettingsMandatoryEditorSetter : MonoBehaviour
{
	[UnityEngine.Header("Moves Or Time")]
	[EasyEditor.Inspector(group = "Core Level Parameters")]
	public GameplayMode GPMode;
	public int MovesOrSeconds;
	
	[UnityEngine.Header("Stars")]
	[EasyEditor.Message(text = "Score for a star cannot be 0", messageType = EasyEditor.MessageType.Error, id="ScoreStar1", value=0)]
	public int ScoreStar1;
	[EasyEditor.Message(text = "Score for a star cannot be 0", messageType = EasyEditor.MessageType.Error, id="ScoreStar2", value=0)]
	[EasyEditor.Message(text = "Score for Star 2 cannot be lower than Star 1", messageType = EasyEditor.MessageType.Error, method="isStar2LowerThanStar1")]
	public int ScoreStar2;
	/// <summary>
	/// Only strictly lower scores raise errors, so 100, 100, 100 is accepted.
	/// </summary>
	[EasyEditor.Message(text = "Score for Star 3 cannot be lower than any other stars", messageType = EasyEditor.MessageType.Error, method="isStar3LowerThanOtherStars")]
	[EasyEditor.Message(text = "Score for a star cannot be 0", messageType = EasyEditor.MessageType.Error, id="ScoreStar3", value=0)]
	public int ScoreStar3;
	
	public GPTheme GpMusicTheme;
	
	/// <summary>
	/// With this off, neither parameter set shows, since both visibility methods require it.
	/// </summary>
	[UnityEngine.Tooltip("Override Element Generator Type. Default is ByMoves with meta-meta of [(4-7) - (8-11)].")]
	[EasyEditor.Inspector(group = "Elements Generator")]
	public bool OverrideElementGeneratorType;
	[EasyEditor.Visibility(id = "OverrideElementGeneratorType", value = true)]
	public GeneratorType generatorType;
	
	/// <summary>
	/// Shown for any overridden type except BY_RATE.
	/// </summary>
	[UnityEngine.Tooltip("Override By Moves Parameters")]
	[EasyEditor.Visibility("showOverrideByMovesParameters")]
	public bool OverrideByMovesPars;
	[EasyEditor.Visibility(id = "OverrideByMovesPars", value = true)]
	public int metaInf_min;
	[EasyEditor.Visibility(id = "OverrideByMovesPars", value = true)]
	public int metaInf_max;
	[EasyEditor.Visibility(id = "OverrideByMovesPars", value = true)]
	public int metaSup_min;
	[EasyEditor.Visibility(id = "OverrideByMovesPars", value = true)]
	public int metaSup_max;
	
	/// <summary>
	/// Shown for any overridden type except BY_MOVES; a type that is neither shows both parameter
	/// sets.
	/// </summary>
	[UnityEngine.Tooltip("Override Global MagicTools Defualt Rate")]
	[EasyEditor.Visibility("showOverrideByRateParameters")]
	public bool OverrideGlobalMtDefaultRate;
	/// <summary>
	/// Range keeps the rate between 0 and 1 in the inspector.
	/// </summary>
	[EasyEditor.Visibility(id = "OverrideGlobalMtDefaultRate", value = true)]
	[UnityEngine.Tooltip("Tra 0 e 1. Indica la probabilita' di uscita di un MT ad ogni mossa.")]
	[UnityEngine.Range(0f, 1f)]
	public float mtGlobalSpawnRate;
	
	[EasyEditor.Visibility(id = "OverrideGlobalMtDefaultRate", value = true)]
	public bool LastNumeHigherChance;
	/// <summary>
	/// LastNumeChance depends only on LastNumeHigherChance, so it stays visible if that toggle was
	/// left on after the rate override is turned off.
	/// </summary>
	[EasyEditor.Visibility(id = "LastNumeHigherChance", value = true)]
	[UnityEngine.Range(0f, 1f)]
	public float LastNumeChance;
	
	/// <summary>
	/// Same rule as OverrideGlobalMtDefaultRate, given in the named method form.
	/// </summary>
	[EasyEditor.Visibility(method="showOverrideByRateParameters")]
	public bool OVR_NumesOnBoardTriggerParam;
	/// <summary>
	/// Both bounds default to 1.
	/// </summary>
	[EasyEditor.Visibility(id = "OVR_NumesOnBoardTriggerParam", value = true)]
	public int MetaInfNumberOfNume = 1;
	[EasyEditor.Visibility(id = "OVR_NumesOnBoardTriggerParam", value = true)]
	public int MetaSupNumberOfNume = 1;
	
	
	[EasyEditor.Inspector(group="MagicTools in GP")]
	[UnityEngine.Tooltip("Default MT: Tutte. Pennello, Dado, Super Pennello, Super Dado, Palloncino, Mongolfiera, Boomerang, Artiglio, Swapper.")]
	[EasyEditor.BeginHorizontal]
	public bool OverrideDefaultMtGp;
	[UnityEngine.Tooltip("Se non overraidi, ogni MT in gioco avra' equa probabilita' di uscita dal gate.")]
	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility(id = "OverrideDefaultMtGp", value = true)]
	public bool OverrideMtSpawnRate;
	/// <summary>
	/// magicToolsInGP and mtSpawnRates are side-by-side columns; the rates show only when both MT
	/// toggles are on, and the two lengths are not checked.
	/// </summary>
	[EasyEditor.Visibility(id = "OverrideDefaultMtGp", value = true)]
	[EasyEditor.BeginHorizontal]
	public IDMagicTools[] magicToolsInGP = new IDMagicTools[] {};
	[EasyEditor.EndHorizontal]
	[EasyEditor.Visibility("overrideMtSpawnRate")]
	public float[] mtSpawnRates = new float[] {};
	
	
	[EasyEditor.Inspector(group="Others")]
	[UnityEngine.Tooltip("Default is taken by the world algorithm.")]
	public bool OverrideDefaultBGImage;
	[EasyEditor.Visibility(id = "OverrideDefaultBGImage", value = true)]
	public BGImage bgImage;
	
	public bool ExecuteCustomSettingsScript;

	/// <summary>
	/// Strictly lower only, so equal scores pass.
	/// </summary>
	private bool isStar2LowerThanStar1()
	{
		return ScoreStar2 < ScoreStar1;
	}
	
	private bool isStar3LowerThanOtherStars()
	{
		return ScoreStar3 < ScoreStar2 || ScoreStar3 < ScoreStar1;
	}

	private bool showOverrideByMovesParameters()
	{
		return OverrideElementGeneratorType && generatorType != GeneratorType.BY_RATE;
	}
	
	private bool showOverrideByRateParameters()
	{
		return OverrideElementGeneratorType && generatorType != GeneratorType.BY_MOVES;
	}
	
	private bool overrideMtSpawnRate()
	{
		return OverrideDefaultMtGp && OverrideMtSpawnRate;
	}

	#pragma warning restore 0618
}
