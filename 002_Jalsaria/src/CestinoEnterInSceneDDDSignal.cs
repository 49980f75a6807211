/*
 * Parameterless signal for the cestino entering the scene.
 */
using strange.extensions.signal.impl;

public class CestinoEnterInSceneDDDSignal : Signal {
}
