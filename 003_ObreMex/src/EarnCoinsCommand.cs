/*
 * A command that deposits the injected earned-coin amount into the injected IEarnedInGpCoins
 * instance.
 */
using strange.extensions.command.impl;

public class EarnCoinsCommand : Command
{
    [Inject]public int earnedCoins { get; set; }

    [Inject]public IEarnedInGpCoins earnedInGpCoins { get; set; }

    
    public override void Execute()
    {
        earnedInGpCoins.Deposit(earnedCoins);
    }
}
