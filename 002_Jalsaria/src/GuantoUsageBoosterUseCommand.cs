/*
 * When executed, asks the injected guanto booster model to decrease its quantity.
 */
using strange.extensions.command.impl;

public class GuantoUsageBoosterUseCommand : Command
{
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }
    
    public override void Execute()
    {
        guantoUsageBoosterModel.DecreaseBoosterQuantity();
    }
}
