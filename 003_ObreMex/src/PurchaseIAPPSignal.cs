/*
 * Signal whose dispatch carries the IAPPinID of the diamond product to purchase.
 */
using strange.extensions.signal.impl;

public class PurchaseIAPPSignal : Signal<IAPPinID> { }
