/// <summary>
/// Buy button view whose constructor selects D3_UFO_OF_DIAMONDS as the product to buy, in the
/// inherited iappInIDToPurchase field.
/// </summary>
public class D3_UfoBuyButtonView : DiamondBuyButtonBaseView
{
    public D3_UfoBuyButtonView()
    {
        iappInIDToPurchase = IAPPinID.D3_UFO_OF_DIAMONDS;
    }
	
	
}
