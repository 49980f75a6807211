/// <summary>
/// Buy button view whose constructor selects D5_PLANET_OF_DIAMONDS as the product to buy, in the
/// inherited iappInIDToPurchase field.
/// </summary>
public class D5_PianetaBuyButtonView : DiamondBuyButtonBaseView
{
    public D5_PianetaBuyButtonView()
    {
        iappInIDToPurchase = IAPPinID.D5_PLANET_OF_DIAMONDS;
    }
	
	
}
