/*
 * Declares a StrangeIoC signal type whose dispatch carries a single bool value.
 */
using strange.extensions.signal.impl;

public class AnswerFromStoreReceivedDDDSignal : Signal<bool> { }
