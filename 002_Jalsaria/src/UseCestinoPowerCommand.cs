/*
 * Spends one cestino booster and announces it with CestinoUsedDDDSignal. It then continues the
 * game with the GoOnWithTheGameTO it was given, keeping the move origin set by the dispatching
 * command.
 */
using strange.extensions.command.impl;

public class UseCestinoPowerCommand : Command {
    [Inject]
    public GoOnWithTheGameTO goOnWithTheGameTO { get; set; }


    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }

    [Inject]
    public CestinoUsedDDDSignal cestinoUsedDDDSignal { get; set; }

    [Inject]
    public GoOnWithTheGameSignal goOnWithTheGameSignal { get; set; }

    public override void Execute() {
        cestinoUsageBoosterModel.DecreaseBoosterQuantity();
        cestinoUsedDDDSignal.Dispatch();
        goOnWithTheGameSignal.Dispatch(goOnWithTheGameTO);
    }
}
