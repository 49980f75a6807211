/// <summary>
/// Buy button view whose constructor selects D4_COMET_OF_DIAMONDS as the product to buy, in the
/// inherited iappInIDToPurchase field.
/// </summary>
public class D4_CometaBuyButtonView : DiamondBuyButtonBaseView
{
    public D4_CometaBuyButtonView()
    {
        iappInIDToPurchase = IAPPinID.D4_COMET_OF_DIAMONDS;
    }

    
}
