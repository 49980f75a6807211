/*
 * A signal with no parameters. ShowBuyGuantoPanelMediator responds to it by running the buy
 * panel's tap flow.
 */
using strange.extensions.signal.impl;

public class ElementCollidedWithGuantoInvisibleBuyButtonDDDSignal : Signal {}
