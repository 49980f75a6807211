/*
 * Parameterless signal that asks the user data syncher to sync at once.
 */
using strange.extensions.signal.impl;

public class SyncUserDataNowDDDSignal : Signal
{
}
