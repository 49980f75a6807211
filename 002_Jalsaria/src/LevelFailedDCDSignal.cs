/*
 * Carries the LevelPlayedResult that LevelFailedDCDCommand injects.
 */
using strange.extensions.signal.impl;

public class LevelFailedDCDSignal : Signal<LevelPlayedResult>
{
	
}
