/*
 * A command that takes the injected int as the amount and deposits it into the injected coins
 * model.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class CoinsDepositCommand : Command
{
    [Inject]public int amount { get; set; }

    [Inject]public ICoinsModel coinsModel { get; set; }

    
    public override void Execute()
    {

        coinsModel.Deposit(amount);
    }
}
