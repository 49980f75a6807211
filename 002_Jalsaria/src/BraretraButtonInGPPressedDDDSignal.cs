/*
 * Signal that carries an IDCharacters value and a LevelPlayedProgressInfoTO to its listeners.
 */
using strange.extensions.signal.impl;

public class BraretraButtonInGPPressedDDDSignal : Signal<IDCharacters, LevelPlayedProgressInfoTO> { }
