/*
 * Signal whose only payload is a LevelPlayedProgressInfoTO instance.
 */
using strange.extensions.signal.impl;

public class GoToNextLevelButtonPressedDDDSignal : Signal<LevelPlayedProgressInfoTO> { }
