/*
 * Parameterless Strange signal with no listeners in these files.
 */
using strange.extensions.signal.impl;


public class NumeSpawnDDDSignal : Signal
{
}
