/*
 * Signal carrying an IList<string> of message IDs, as RemoveMessagesCommand injects.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;

public class RemoveMessagesSignal : Signal<IList<string>> {

}
