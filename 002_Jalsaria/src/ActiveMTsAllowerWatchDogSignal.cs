/*
 * Signal carrying an int move count, which DeAllowMTsForTheseMovesCommand dispatches.
 */
using strange.extensions.signal.impl;

public class ActiveMTsAllowerWatchDogSignal : Signal<int>{}
