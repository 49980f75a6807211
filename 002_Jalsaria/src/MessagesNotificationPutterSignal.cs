/*
 * Signal carrying the MessagesNotificationPutterView that dispatches it from Awake or OnEnable.
 */
using strange.extensions.signal.impl;

public class MessagesNotificationPutterSignal : Signal<MessagesNotificationPutterView>{}
