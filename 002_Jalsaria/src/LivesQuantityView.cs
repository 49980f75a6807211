/*
 * Looks up the QuantityIntTextUpdater on its own GameObject and initializes it. The mediator calls
 * init before it listens for counts.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class LivesQuantityView : View
{
    internal QuantityIntTextUpdater quantityIntTextUpdater;

    internal void init()
    {
        quantityIntTextUpdater = GetComponent<QuantityIntTextUpdater>();
        quantityIntTextUpdater.initializator();
    }
}
