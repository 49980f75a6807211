/// <summary>
/// Buy button view whose constructor selects D2_SATELLITE_OF_DIAMONDS as the product to buy, in the
/// inherited iappInIDToPurchase field.
/// </summary>
public class D2_SatelliteBuyButtonView : DiamondBuyButtonBaseView
{
    public D2_SatelliteBuyButtonView()
    {
        iappInIDToPurchase = IAPPinID.D2_SATELLITE_OF_DIAMONDS;
    }
	
	
}
