/*
 * Signal with one int payload; FC_View dispatches it with the points earned for each nume.
 */
using strange.extensions.signal.impl;

public class AddPointsToScoreCounterSignal : Signal<int>
{
}
