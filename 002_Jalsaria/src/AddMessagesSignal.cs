/*
 * Signal carrying an IList<MessageItem>, the payload type AddMessagesCommand injects.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;

public class AddMessagesSignal : Signal<IList<MessageItem>> {

}
