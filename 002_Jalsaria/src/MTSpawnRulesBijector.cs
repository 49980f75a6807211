/*
 * Maps each magic tool id to its spawn rule object. The injected rule services are gathered into a
 * dictionary once, after injection, and GetSpawnRule then looks the rule up by id for
 * MagicToolsGenerator's spawn checks.
 */
using System.Collections.Generic;

public class MTSpawnRulesBijector : IMTSpawnRulesBijector {

    /// <summary>
    /// Null until PostConstruct runs, so GetSpawnRule must not be called before then.
    /// </summary>
    private Dictionary<IDMagicTools, IMTSpawnRule> dictSpawnRules;	

    #region SPAWN RULES LIST

    [Inject]
    public IPaintbrushSpawnRule PaintbrushSpawnRule { get; set; }

    [Inject]
    public IDiceSpawnRule DiceSpawnRule { get; set; }

    [Inject]
    public IBalloonSpawnRule BalloonSpawnRule { get; set; }

    [Inject]
    public IHotAirBalloonSpawnRule EraseOneSideSpawnRule { get; set; }

    [Inject]
    public IBoomerangSpawnRule BoomerangSpawnRule { get; set; }

    [Inject]
    public IClawSpawnRule ClawSpawnRule { get; set; }

    [Inject]
    public ISwapperSpawnRule SwapperSpawnRule { get; set; }

    [Inject]
    public IFreezeOneNumeSpawnRule FreezeOneNumeSpawnRule { get; set; }

    [Inject]
    public IFreezeSideSpawnRule FreezeOneSideSpawnRule { get; set; }

    [Inject]
    public ISuperDiceSpawnRule SuperDiceSpawnRule { get; set; }

    [Inject]
    public ISuperPaintbrushSpawnRule SuperPaintbrushSpawnRule { get; set; }

    #endregion

    #region INITIALIZATION

    /// <summary>
    /// Runs after all rule properties are injected; each id is added exactly once, and
    /// Dictionary.Add throws if the same id is added twice.
    /// </summary>
    [PostConstruct]
    public void PostConstruct()
    {
        this.dictSpawnRules = new Dictionary<IDMagicTools, IMTSpawnRule>();
        this.dictSpawnRules.Add(IDMagicTools.PAINTBRUSH, this.PaintbrushSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.DICE, this.DiceSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.BALLOON, this.BalloonSpawnRule);
        // The HOT_AIR_BALLOON entry comes from the property EraseOneSideSpawnRule, whose type is
        // IHotAirBalloonSpawnRule.
        this.dictSpawnRules.Add(IDMagicTools.HOT_AIR_BALLOON, EraseOneSideSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.BOOMERANG, this.BoomerangSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.CLAW, this.ClawSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.SWAPPER, this.SwapperSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.FREEZE_ONE_NUME, this.FreezeOneNumeSpawnRule);
        // The FREEZE_SIDE entry comes from the property FreezeOneSideSpawnRule.
        this.dictSpawnRules.Add(IDMagicTools.FREEZE_SIDE, FreezeOneSideSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.SUPER_DICE, this.SuperDiceSpawnRule);
        this.dictSpawnRules.Add(IDMagicTools.SUPER_PAINTBRUSH, this.SuperPaintbrushSpawnRule);
    }

    #endregion

    /// <summary>
    /// Throws KeyNotFoundException for an id missing from the eleven registered ones.
    /// </summary>
    public IMTSpawnRule GetSpawnRule(IDMagicTools idMt)
    {
        return this.dictSpawnRules[idMt];
    }
}
