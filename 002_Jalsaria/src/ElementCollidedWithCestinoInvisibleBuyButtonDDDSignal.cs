/*
 * A signal with no parameters. ShowBuyCestinoPanelMediator responds to it by running the buy
 * panel's tap flow.
 */
using strange.extensions.signal.impl;

public class ElementCollidedWithCestinoInvisibleBuyButtonDDDSignal : Signal {}
