/// <summary>
/// Buy button view whose constructor selects D1_PILE_OF_DIAMONDS as the product to buy, in the
/// inherited iappInIDToPurchase field.
/// </summary>
public class D1_PilaBuyButtonView : DiamondBuyButtonBaseView
{
     public D1_PilaBuyButtonView()
    {
        iappInIDToPurchase = IAPPinID.D1_PILE_OF_DIAMONDS;     
    }
	
	
}
