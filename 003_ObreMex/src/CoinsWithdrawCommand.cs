/*
 * A command that withdraws the injected int amount from the injected coins model.
 */
using strange.extensions.command.impl;

public class CoinsWithdrawCommand : Command 
{
    [Inject]public int amount { get; set; }

    [Inject]public ICoinsModel coinsModel { get; set; }
    
    public override void Execute()
    {

        coinsModel.Withdraw(amount);
    }
}
