/*
 * Payload-free signal that MessagesPanelView dispatches from OnDespawned so listeners stop
 * tracking the panel.
 */
using strange.extensions.signal.impl;

public class MessagesPanelExitFromSceneDDDSignal : Signal{
}
