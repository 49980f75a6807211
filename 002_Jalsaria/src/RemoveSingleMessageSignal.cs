/*
 * Signal carrying one message ID string, as RemoveSingleMessageCommand injects.
 */
using strange.extensions.signal.impl;

public class RemoveSingleMessageSignal : Signal<string> {

}
