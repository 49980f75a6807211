/*
 * Payload-free signal that MessageCenter dispatches after every add or remove call.
 */
using strange.extensions.signal.impl;

public class MessageCenterUpdatedDDDSignal : Signal{
}
