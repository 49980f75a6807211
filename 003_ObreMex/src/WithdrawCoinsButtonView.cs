/*
 * A button view whose tap dispatches the coins withdraw signal with Quantity, a public serialized
 * field that defaults to 1000.
 */
using strange.extensions.mediation.impl;

public class WithdrawCoinsButtonView : View , IButton
{
    [Inject]public CoinsWithdrawSignal coinsWithdrawSignal { get; set; }
    public int Quantity = 1000;

    public void init()
    {
        
    }
    
    public void onTap()
    {
        coinsWithdrawSignal.Dispatch(Quantity);
    }
}
