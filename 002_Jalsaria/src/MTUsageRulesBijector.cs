/*
 * Maps each magic tool id to the usage rule injected for it, so callers can ask whether a tool may
 * be used through one lookup. The table is built once after injection and holds the same eleven
 * ids as the highlight policy table.
 */
using UnityEngine;
using System.Collections.Generic;

public class MTUsageRulesBijector : IMTUsageRulesBijector
{
	Dictionary<IDMagicTools,IMTUsageRule> dictUsageRules;

	[Inject]
	public IPaintbrushUsageRule paintbrushUsageRule {get;set;}

	[Inject]
	public IDiceUsageRule diceUsageRule {get;set;}

	[Inject]
	public ISuperPaintbrushUsageRule superPaintbrushUsageRule {get;set;}

	[Inject]
	public ISuperDiceUsageRule superDiceUsageRule {get;set;}

	[Inject]
	public IBalloonUsageRule balloonUsageRule {get;set;}

	[Inject]
	public IHotAirBalloonUsageRule hotAirBalloonUsageRule {get;set;}

	[Inject]
	public IBoomerangUsageRule boomerangUsageRule {get;set;}

	[Inject]
	public IClawUsageRule clawUsageRule {get;set;}

	[Inject]
	public ISwapperUsageRule swapperUsageRule {get;set;}

	[Inject]
	public IFreezeOneNumeUsageRule freezeOneNumeUsageRule {get;set;}

	[Inject]
	public IFreezeSideUsageRule freezeSideUsageRule {get;set;}


	/// <summary>
	/// Runs after property injection, so every rule is set here. Add throws on a repeated id, and a
	/// new tool needs its rule injected and added here.
	/// </summary>
	[PostConstruct]
	public void Postor()
	{
		dictUsageRules = new Dictionary<IDMagicTools, IMTUsageRule>();
		dictUsageRules.Add(IDMagicTools.PAINTBRUSH, paintbrushUsageRule);
		dictUsageRules.Add(IDMagicTools.DICE, diceUsageRule);

		dictUsageRules.Add(IDMagicTools.SUPER_PAINTBRUSH, superPaintbrushUsageRule);
		dictUsageRules.Add(IDMagicTools.SUPER_DICE, superDiceUsageRule);

		dictUsageRules.Add(IDMagicTools.BALLOON, balloonUsageRule);
		dictUsageRules.Add(IDMagicTools.HOT_AIR_BALLOON, hotAirBalloonUsageRule);

		dictUsageRules.Add(IDMagicTools.BOOMERANG, boomerangUsageRule);
		dictUsageRules.Add(IDMagicTools.CLAW, clawUsageRule);

		dictUsageRules.Add(IDMagicTools.SWAPPER, swapperUsageRule);
		dictUsageRules.Add(IDMagicTools.FREEZE_ONE_NUME,freezeOneNumeUsageRule);
		dictUsageRules.Add(IDMagicTools.FREEZE_SIDE,freezeSideUsageRule);

	}

	/// <summary>
	/// An id missing from the table throws KeyNotFoundException rather than returning null.
	/// </summary>
	public IMTUsageRule GetUsageRule(IDMagicTools idMb)
	{
		return dictUsageRules[idMb];
	}


}
