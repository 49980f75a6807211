/*
 * Shows an item's price as yellow digit objects that NumberGOsCreator builds under
 * buyButtonPricePH. The digits use the sorting layer of this object's MeshRenderer, so they draw
 * on the same layer, and a MeshRenderer must be present.
 */
using UnityEngine;

public class BuyButtonVisualPriceSpriteSetter : MonoBehaviour, IFatherBuyButtonVisualPriceSetter
{
    /// <summary>
    /// Disegnarci i numeri al suo interno
    /// </summary>
    public Transform buyButtonPricePH;

    public void SetVisualTextPrice(IPurchasable stit)
    {
        NumberGOsCreator.getIstance().CreateAndPutNumber(stit.GetPrice()
                                                        , buyButtonPricePH
                                                        , GetComponent<MeshRenderer>().sortingLayerName
                                                        , NumberGOsCreator.DigitColor.yellow
                                                        );
    }
}
