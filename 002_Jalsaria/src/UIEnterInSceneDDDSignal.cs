/*
 * Parameterless signal for UI entering the scene.
 */
using strange.extensions.signal.impl;

public class UIEnterInSceneDDDSignal : Signal {
}
