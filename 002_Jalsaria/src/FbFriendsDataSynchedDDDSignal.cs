/*
 * Parameterless signal dispatched once friends' progress has been stored in the model.
 */
using strange.extensions.signal.impl;

public class FbFriendsDataSynchedDDDSignal : Signal
{
}
