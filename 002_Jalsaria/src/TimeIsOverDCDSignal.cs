/*
 * Parameterless signal the time model dispatches when its countdown elapses.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class TimeIsOverDCDSignal : Signal {}
