/*
 * A button view whose tap dispatches the diamonds deposit signal with Quantity, a public
 * serialized field that defaults to 1000.
 */
using strange.extensions.mediation.impl;

public class DepositDiamondsButtonView : View , IButton
{
    
    [Inject]public DiamondsDepositSignal diamondsDepositSignal { get; set; }
    public int Quantity = 1000;
    
    public void init()
    {
        
    }

    
    public void onTap()
    {
        diamondsDepositSignal.Dispatch(Quantity);
    }
}
