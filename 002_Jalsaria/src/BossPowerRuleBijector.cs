/*
 * Maps each magic tool ID to the boss power rule that handles it, so callers fetch a rule by tool
 * instead of knowing the concrete classes.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using UnityEngine;

public class BossPowerRuleBijector : IBossPowerRuleBijector {

    [Inject] public IPaintbrushBossPowerRule paintbrushBossPowerRule { get; set; }
    [Inject] public IDiceBossPowerRule      diceBossPowerRule      { get; set; }
    [Inject] public IBalloonBossPowerRule   balloonBossPowerRule   { get; set; }
    [Inject] public IFreezeOneNumeBossPowerRule  freezeOneNumeBossPowerRule { get; set; }
    [Inject] public IFreezeSideBossPowerRule     FreezeSideBossPowerRule { get; set; }

    private Dictionary<IDMagicTools, IBossPowerRule> dictPowerRules;

    /// <summary>
    /// Runs after injection, so the injected rule properties already hold their instances when they
    /// are copied into the table.
    /// </summary>
    [PostConstruct]
    public void PostConstruct() {
        dictPowerRules = new Dictionary<IDMagicTools, IBossPowerRule> {
            {IDMagicTools.PAINTBRUSH, paintbrushBossPowerRule},
            {IDMagicTools.DICE, diceBossPowerRule},
            {IDMagicTools.BALLOON, balloonBossPowerRule},
            {IDMagicTools.FREEZE_ONE_NUME, freezeOneNumeBossPowerRule},
            {IDMagicTools.FREEZE_SIDE, FreezeSideBossPowerRule}
        };
    }
    
    /// <summary>
    /// Only the five tools registered in PostConstruct resolve; any other IDMagicTools value throws
    /// InvalidOperationException rather than returning null.
    /// </summary>
    public IBossPowerRule GetPowerRule(IDMagicTools idMt) {
        if(dictPowerRules.ContainsKey(idMt)) {
            return dictPowerRules[idMt];
        }
        
        throw new System.InvalidOperationException($"Potere '{idMt}' non supporato");
    }
    
}
