/*
 * Declares a strange signal that passes one int to its listeners.
 */
using strange.extensions.signal.impl;


public class AvailableMovesForPlayerUpdatedDDDSignal : Signal<int>
{
}
