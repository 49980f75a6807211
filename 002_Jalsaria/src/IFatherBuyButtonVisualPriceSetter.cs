/// <summary>
/// Sets a buy button's displayed price text from a purchasable item.
/// </summary>
public interface IFatherBuyButtonVisualPriceSetter {

    void SetVisualTextPrice (IPurchasable stit);

}
