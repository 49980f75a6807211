/*
 * Signal carrying one MessageItem, the type AddSingleMessageCommand injects.
 */
using strange.extensions.signal.impl;

public class AddSingleMessageSignal : Signal<MessageItem> {

}
