/*
 * Parameterless signal; it carries no data, only the fact of being dispatched.
 */
using strange.extensions.signal.impl;

public class IncreasePlayedGamesSignal : Signal
{
}
