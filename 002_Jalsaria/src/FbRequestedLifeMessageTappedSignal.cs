/*
 * Signal carrying a message id and the friend who asked for a life.
 */
using strange.extensions.signal.impl;

public class FbRequestedLifeMessageTappedSignal : Signal<string, FbUser>
{
}
