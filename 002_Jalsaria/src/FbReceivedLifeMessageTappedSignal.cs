/*
 * Signal carrying a message id and the tapped received-life view.
 */
using strange.extensions.signal.impl;

public class FbReceivedLifeMessageTappedSignal : Signal<string, FbReceivedLifeMessageView>
{
}
