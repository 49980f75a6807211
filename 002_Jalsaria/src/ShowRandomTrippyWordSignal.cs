/*
 * Parameterless signal asking for a random trippy word to be shown.
 */
using strange.extensions.signal.impl;

public class ShowRandomTrippyWordSignal : Signal {
}
