/*
 * Writes an IPurchasable's price as plain text into a UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyButtonVisualTextPriceSetter : MonoBehaviour, IFatherBuyButtonVisualPriceSetter
{
    public Text buyButtonPriceText;

    public void SetVisualTextPrice(IPurchasable stit)
    {
        buyButtonPriceText.text = stit.GetPrice().ToString();
    }
}
