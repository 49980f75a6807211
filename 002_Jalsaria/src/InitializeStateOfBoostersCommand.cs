/*
 * Declares a payload-free signal and two commands that load booster counts from disk. The first
 * command covers the nine magic-tool models and the second covers four other booster models. Each
 * command calls every injected model's `InitializeFromDisk` once, in the order listed. Both
 * commands must run for all thirteen models to be loaded.
 */
using ObreMex.Persistence;
using UnityEngine;
using strange.extensions.command.impl;

/// <summary>
/// Carries no payload; it only marks that booster state should be loaded.
/// </summary>
public class InitializeStateOfAllBoostersSignal : strange.extensions.signal.impl.Signal {
}

public class InitializeStateOfMagicBallsCommand : Command {

    [Inject]
    public IPaintbrushModel paintbrushModel { get; set; }

    [Inject]
    public IDiceModel diceModel { get; set; }

    [Inject]
    public ISuperPaintbrushModel superPaintbrushModel { get; set; }

    [Inject]
    public ISuperDiceModel superDiceModel { get; set; }

    [Inject]
    public IBalloonModel balloonModel { get; set; }

    [Inject]
    public IHotAirBalloonModel hotAirBalloonModel { get; set; }

    [Inject]
    public IBoomerangModel boomerangModel { get; set; }

    [Inject]
    public IClawModel clawModel { get; set; }

    [Inject]
    public ISwapperModel swapperModel { get; set; }

    /// <summary>
    /// All nine injected models must be bound, because each one is used without a null check.
    /// </summary>
    public override void Execute() {
        paintbrushModel.InitializeFromDisk();
        diceModel.InitializeFromDisk();
        superPaintbrushModel.InitializeFromDisk();
        superDiceModel.InitializeFromDisk();
        balloonModel.InitializeFromDisk();
        hotAirBalloonModel.InitializeFromDisk();
        boomerangModel.InitializeFromDisk();
        clawModel.InitializeFromDisk();
        swapperModel.InitializeFromDisk();
    }
}

public class InitializerStateOfOtherBoostersCommand : Command {

    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }

    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }

    [Inject]
    public IClearBoardBoosterModel clearBoardBoosterModel { get; set; }

    [Inject]
    public IExtraMovesBoosterModel extraMovesBoosterModel { get; set; }


    /// <summary>
    /// Loads the four non-tool boosters, which are separate from the magic-tool group above.
    /// </summary>
    public override void Execute() {

        cestinoUsageBoosterModel.InitializeFromDisk();
        guantoUsageBoosterModel.InitializeFromDisk();
        clearBoardBoosterModel.InitializeFromDisk();
        extraMovesBoosterModel.InitializeFromDisk();
    }
}
