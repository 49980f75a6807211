/*
 * Signal that passes a single LevelPlayedProgressInfoTO to each listener.
 */
using strange.extensions.signal.impl;

public class LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal : Signal<LevelPlayedProgressInfoTO> { }
