/*
 * StrangeIoC signal that is dispatched with no payload.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class WaitThisNotParallelDDDSignal : Signal { }
