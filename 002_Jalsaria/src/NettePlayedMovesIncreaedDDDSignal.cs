/*
 * Carries the updated net played-moves count after each spent move.
 */
using strange.extensions.signal.impl;

public class NettePlayedMovesIncreaedDDDSignal : Signal<int>
{
}
