/*
 * Carries the star thresholds that BarraStellineView uses to place its markers.
 */
using strange.extensions.signal.impl;

public class SetStarPositionInTheScoreBarSignal : Signal<ScoreStarsInfoObject> {
}
