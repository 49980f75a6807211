using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Maps each magic tool id to the rule that decides whether it can be used now.
/// </summary>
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
	/// Filled after injection; Add throws if an id is registered twice.
	/// </summary>
	[PostConstruct]
	public void Postor()
	{
		dictUsageRules = new Dictionary<IDMagicTools, IMTUsageRule>();
		dictUsageRules.Add(IDMagicTools.paintbrush, paintbrushUsageRule);
		dictUsageRules.Add(IDMagicTools.dice, diceUsageRule);

		dictUsageRules.Add(IDMagicTools.superpaintbrush, superPaintbrushUsageRule);
		dictUsageRules.Add(IDMagicTools.superdice, superDiceUsageRule);

		dictUsageRules.Add(IDMagicTools.balloon, balloonUsageRule);
		dictUsageRules.Add(IDMagicTools.hotairballoon, hotAirBalloonUsageRule);

		dictUsageRules.Add(IDMagicTools.boomerang, boomerangUsageRule);
		dictUsageRules.Add(IDMagicTools.claw, clawUsageRule);

		dictUsageRules.Add(IDMagicTools.swapper, swapperUsageRule);
		dictUsageRules.Add(IDMagicTools.freezeonenume,freezeOneNumeUsageRule);
		dictUsageRules.Add(IDMagicTools.freezeside,freezeSideUsageRule);

	}

	/// <summary>
	/// Throws KeyNotFoundException for any id not added in Postor.
	/// </summary>
	public IMTUsageRule GetUsageRule(IDMagicTools idMb)
	{
		return dictUsageRules[idMb];
	}


}
