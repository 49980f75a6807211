/*
 * When executed, asks the injected cestino booster model to decrease its quantity.
 */
using strange.extensions.command.impl;

public class CestinoUsageBoosterUseCommand : Command
{
    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { get; set; }
    
    public override void Execute()
    {
        cestinoUsageBoosterModel.DecreaseBoosterQuantity();
    }
}
