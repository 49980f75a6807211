/*
 * Makes sure at least one cestino booster is held: it adds one only when the quantity is exactly
 * zero.
 */
using strange.extensions.command.impl;

public class TutLev16SpecificOperationCommand : Command
{
    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel
    {
        get;
        set;
    }

    public override void Execute()
    {
        if(cestinoUsageBoosterModel.GetBoosterQuantity() == 0)
        {
            cestinoUsageBoosterModel.IncreaseBoosterQuantity();
        }
    }

}
