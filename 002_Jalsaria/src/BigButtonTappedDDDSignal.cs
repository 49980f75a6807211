/*
 * Parameterless signal that BigButtonView dispatches from its onTap method.
 */
using strange.extensions.signal.impl;

public class BigButtonTappedDDDSignal : Signal {
}
