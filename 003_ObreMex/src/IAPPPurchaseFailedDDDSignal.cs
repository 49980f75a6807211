/*
 * Parameterless StrangeIoC signal that PurchaseIAPPCommand dispatches when the store reports that
 * a purchase failed.
 */
using strange.extensions.signal.impl;

public class IAPPPurchaseFailedDDDSignal : Signal {
}
