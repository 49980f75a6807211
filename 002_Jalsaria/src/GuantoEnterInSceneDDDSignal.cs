/*
 * Parameterless signal for the guanto entering the scene.
 */
using strange.extensions.signal.impl;

public class GuantoEnterInSceneDDDSignal : Signal {
}
