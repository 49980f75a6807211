/*
 * Maps each magic-tool id to the usefulness rule object that the container injects for it, so
 * callers can look a rule up by id alone. The eleven rule properties are filled by injection, and
 * only then is the dictionary built, with one entry per tool id. After that, GetUsefulnessRule is
 * a plain dictionary lookup. Adding a new tool takes three steps: an injected property, an entry
 * in Postor, and a matching id in IDMagicTools.
 */
using System.Collections.Generic;
using strange.extensions.mediation.api;

public class MTUsefulnessRulesBijector : IMTUsefulnessRulesBijector {

	[Inject] public IPaintbrushUsefulnessRule paintbrushUsefulnessRule { get; set; }

	[Inject] public IDiceUsefulnessRule diceUsefulnessRule { get; set; }

	[Inject] public ISuperPaintbrushUsefulnessRule superPaintbrushUsefulnessRule { get; set; }

	[Inject] public ISuperDiceUsefulnessRule superDiceUsefulnessRule { get; set; }

	[Inject] public IBalloonUsefulnessRule balloonUsefulnessRule { get; set; }

	[Inject] public IHotAirBalloonUsefulnessRule hotAirBalloonUsefulnessRule { get; set; }

	[Inject] public IBoomerangUsefulnessRule boomerangUsefulnessRule { get; set; }

	[Inject] public IClawUsefulnessRule clawUsefulnessRule { get; set; }

	[Inject] public ISwapperUsefulnessRule swapperUsefulnessRule { get; set; }

	[Inject] public IFreezeOneNumeUsefulnessRule freezeOneNumeUsefulnessRule { get; set; }

	[Inject] public IFreezeSideUsefulnessRule freezeSideUsefulnessRule { get; set; }

	private Dictionary<IDMagicTools, IMTUsefulnessRule> dictUsefulnessRules;

	/// <summary>
	/// StrangeIoC calls this after property injection, so every rule property is already set when
	/// it is added. Dictionary.Add throws if the same id is registered twice.
	/// </summary>
	[PostConstruct]
	public void Postor() {
		dictUsefulnessRules = new Dictionary<IDMagicTools, IMTUsefulnessRule>();

		dictUsefulnessRules.Add(IDMagicTools.PAINTBRUSH, paintbrushUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.DICE, diceUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.SUPER_PAINTBRUSH, superPaintbrushUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.SUPER_DICE, superDiceUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.BALLOON, balloonUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.HOT_AIR_BALLOON, hotAirBalloonUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.BOOMERANG, boomerangUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.CLAW, clawUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.SWAPPER, swapperUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.FREEZE_ONE_NUME, freezeOneNumeUsefulnessRule);
		dictUsefulnessRules.Add(IDMagicTools.FREEZE_SIDE, freezeSideUsefulnessRule);
	}

	/// <summary>
	/// An id that Postor never registered throws KeyNotFoundException rather than returning null.
	/// </summary>
	public IMTUsefulnessRule GetUsefulnessRule(IDMagicTools idMt) {
		return dictUsefulnessRules[idMt];
	}
}
