/*
 * A button view whose tap dispatches the coins deposit signal with Quantity, a public serialized
 * field that defaults to 1000.
 */
using strange.extensions.mediation.impl;

public class DepositCoinsButtonView : View , IButton
{
    
    [Inject]public CoinsDepositSignal coinsDepositSignal { get; set; }
    public int Quantity = 1000;
    
    
    internal void init()
    {
        
    }

    
    public void onTap()
    {
        coinsDepositSignal.Dispatch(Quantity);
    }
}
