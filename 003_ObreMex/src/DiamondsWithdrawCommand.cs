/*
 * A command that withdraws the injected int amount from the injected diamonds model.
 */
using strange.extensions.command.impl;

public class DiamondsWithdrawCommand : Command 
{
    [Inject]public int amount { get; set; }

    [Inject]public IDiamondsModel diamondsModel { get; set; }
    
    public override void Execute()
    {

        diamondsModel.Withdraw(amount);
    }
}
