/*
 * Shows the coin balance through a QuantityIntTextUpdater on the same GameObject.
 */
using UnityEngine;
using strange.extensions.context.api;

public class CoinsQuantityView : strange.extensions.mediation.impl.View
{
    [Inject]
    public ICoinsModel coinsModel { get; set; }

    internal QuantityIntTextUpdater quantityIntTextUpdater;

    /// <summary>
    /// coinsModel must be injected before this is called; the balance is shown once, as it is at
    /// call time.
    /// </summary>
    internal void init()
    {
        quantityIntTextUpdater = GetComponent<QuantityIntTextUpdater> ();
        quantityIntTextUpdater.initializator();
        quantityIntTextUpdater.updateVisualTextQuantity(coinsModel.GetBalance());  
    }
}
