/*
 * Parameterless signal dispatched when an idle player becomes active again.
 */
using strange.extensions.signal.impl;

public class PlayerNotMoreAFKDDDSignal : Signal {
}
