/*
 * Parameterless StrangeIoC signal that PurchaseIAPPCommand dispatches after a purchase succeeds
 * and its STIT has been dispatched.
 */
using strange.extensions.signal.impl;

public class IAPPPurchaseSucceededDDDSignal : Signal {
}
