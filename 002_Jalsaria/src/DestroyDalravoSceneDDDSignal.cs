/*
 * A StrangeIoC signal with no payload; Dispatch takes no arguments.
 */
using strange.extensions.signal.impl;

public class DestroyDalravoSceneDDDSignal : Signal
{
}
