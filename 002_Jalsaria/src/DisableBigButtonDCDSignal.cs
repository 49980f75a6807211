/*
 * Parameterless signal that BigButtonMediator answers by deactivating the big button.
 */
using strange.extensions.signal.impl;

public class DisableBigButtonDCDSignal : Signal {
}
