/*
 * Decreases the clear-board booster quantity only when its model reports more than zero. At zero,
 * executing it changes nothing.
 */
using strange.extensions.command.impl;

public class ClearBoardBoosterUseCommand : Command
{
    [Inject]
    public IClearBoardBoosterModel ClearBoardBoosterModel { get; set; }
        
    public override void Execute()
    {
        if (ClearBoardBoosterModel.GetBoosterQuantity() > 0)
        {
            ClearBoardBoosterModel.DecreaseBoosterQuantity();
        }
    }
}
