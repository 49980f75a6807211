/*
 * Parameterless signal that ManoTutorialMediator answers by hiding the tutorial hand.
 */
using strange.extensions.signal.impl;
public class HideManoTutorialDDDSignal: Signal {
}
