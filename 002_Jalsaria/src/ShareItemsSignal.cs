/*
 * Signal type whose single payload is a ShareItemsTO describing what to share.
 */
using strange.extensions.signal.impl;

public class ShareItemsSignal : Signal<ShareItemsTO> { }
