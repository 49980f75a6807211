/*
 * A StrangeIoC signal with no arguments.
 */
using strange.extensions.signal.impl;


public class FromMainScreenToGPFirstLevelOperationSignal : Signal
{}
