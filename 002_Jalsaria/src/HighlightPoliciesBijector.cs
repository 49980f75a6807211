/*
 * Maps each magic tool id to the highlight policy injected for it, so callers get the rule for the
 * boxes a tool lights up in one lookup. The table is filled once after injection and then only
 * read.
 */
using UnityEngine;
using System.Collections.Generic;

public class HighlightPoliciesBijector : IHighlightPoliciesBijector
{
	[Inject]
	public IPaintbrushHighlightPolicy paintbrushHighlightPolicy {get;set;}
	[Inject]
	public IDiceHighlightPolicy diceHighlightPolicy {get;set;}
	[Inject]
	public ISuperPaintbrushHighlightPolicy superPaintbrushHighlightPolicy {get;set;}
	[Inject]
	public ISuperDiceHighlightPolicy superDiceHighlightPolicy {get;set;}
	[Inject]
	public IBalloonHighlightPolicy balloonHighlightPolicy {get;set;}	
	[Inject]
	public IHotAirBalloonHighlightPolicy hotAirBalloonHighlightPolicy {get;set;}
	[Inject]
	public IBoomerangHighlightPolicy boomerangHighlightPolicy {get;set;}
	[Inject]
	public IClawHighlightPolicy clawHighlightPolicy {get;set;}
	[Inject]
	public ISwapperHighlightPolicy swapperHighlightPolicy {get;set;}
	[Inject]
	public IFreezeOneNumeHighlightPolicy freezeOneNumeHighlightPolicy {get;set;}
	[Inject]
	public IFreezeSideHighlightPolicy freezeSideHighlightPolicy {get;set;}

	Dictionary<IDMagicTools,IHighlightPolicy> policyTable;

	/// <summary>
	/// PostConstruct runs after property injection, so all eleven policies are already set here.
	/// Add throws on a repeated id, so each id appears once. A new tool needs its policy injected
	/// and added here, or lookups for it fail.
	/// </summary>
	[PostConstruct]
	public void Postor()
	{
		policyTable = new Dictionary<IDMagicTools,IHighlightPolicy>();
		policyTable.Add (IDMagicTools.PAINTBRUSH, paintbrushHighlightPolicy);
		policyTable.Add (IDMagicTools.DICE, diceHighlightPolicy);
		policyTable.Add (IDMagicTools.SUPER_PAINTBRUSH, superPaintbrushHighlightPolicy);
		policyTable.Add (IDMagicTools.SUPER_DICE, superDiceHighlightPolicy);
		policyTable.Add (IDMagicTools.BALLOON, balloonHighlightPolicy);
		policyTable.Add (IDMagicTools.HOT_AIR_BALLOON, hotAirBalloonHighlightPolicy);
		policyTable.Add (IDMagicTools.BOOMERANG, boomerangHighlightPolicy);
		policyTable.Add (IDMagicTools.CLAW, clawHighlightPolicy);
		policyTable.Add (IDMagicTools.SWAPPER, swapperHighlightPolicy);
		policyTable.Add (IDMagicTools.FREEZE_ONE_NUME, freezeOneNumeHighlightPolicy);
		policyTable.Add (IDMagicTools.FREEZE_SIDE, freezeSideHighlightPolicy);

	}

	/// <summary>
	/// An id not added in Postor throws KeyNotFoundException rather than returning null.
	/// </summary>
	public IHighlightPolicy GetHighlightPolicy(IDMagicTools idMt)
	{
		return policyTable [idMt];
	}
}
