/*
 * Empty signal; in LivesAndTimerContext each dispatch runs TrackEmptyLivesCommand.
 */
using strange.extensions.signal.impl;

public class LivesAreEmptyDCDSignal : Signal
{

}
