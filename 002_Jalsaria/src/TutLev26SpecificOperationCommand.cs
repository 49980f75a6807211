/*
 * Makes sure at least one guanto booster is held: it adds one only when the quantity is exactly
 * zero.
 */
using strange.extensions.command.impl;

public class TutLev26SpecificOperationCommand : Command
{
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel
    {
        get;
        set;
    }

    public override void Execute()
    {
        if(guantoUsageBoosterModel.GetBoosterQuantity() == 0)
        {
            guantoUsageBoosterModel.IncreaseBoosterQuantity();
        }
    }

}
