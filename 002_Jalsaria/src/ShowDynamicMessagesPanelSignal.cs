/*
 * Payload-free signal that MessageCenterButtonView dispatches when tapped.
 */
using strange.extensions.signal.impl;

public class ShowDynamicMessagesPanelSignal : Signal {}
