/*
 * Carries the new total score to the score text and the star bar.
 */
using strange.extensions.signal.impl;

public class ScoreIncreasedDCDSignal : Signal<int> {
}
