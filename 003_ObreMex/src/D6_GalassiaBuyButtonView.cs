/// <summary>
/// Buy button view whose constructor selects D6_GALAXY_OF_DIAMONDS as the product to buy, in the
/// inherited iappInIDToPurchase field.
/// </summary>
public class D6_GalassiaBuyButtonView : DiamondBuyButtonBaseView
{
    public D6_GalassiaBuyButtonView()
    {

        iappInIDToPurchase = IAPPinID.D6_GALAXY_OF_DIAMONDS;

    }
    
	
}
