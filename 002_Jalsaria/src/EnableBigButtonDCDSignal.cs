/*
 * Parameterless signal that BigButtonMediator answers by activating the big button.
 */
using strange.extensions.signal.impl;

public class EnableBigButtonDCDSignal : Signal {
}
