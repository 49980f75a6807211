/*
 * Parameterless signal for the moment the player's moves run out.
 */
using strange.extensions.signal.impl;

public class MovesRunOutHappenedSignal : Signal
{
}
