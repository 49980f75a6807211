/*
 * Carries the side, points and colour for TrisScoreMediator to display.
 */
using strange.extensions.signal.impl;

public class VisualizeScoreOnBoardDDDSignal : Signal<PointsOnSideTO> {}
