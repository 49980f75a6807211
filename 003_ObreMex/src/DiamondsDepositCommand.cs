/*
 * A command that takes the injected int as the amount and deposits it into the injected diamonds
 * model.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class DiamondsDepositCommand : Command
{
    [Inject]public int amount { get; set; }

    [Inject]public IDiamondsModel diamondModel { get; set; }

    
    public override void Execute()
    {

        diamondModel.Deposit(amount);
    }
}
