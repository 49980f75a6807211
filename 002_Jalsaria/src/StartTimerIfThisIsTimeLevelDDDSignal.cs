/*
 * Parameterless signal; the time manager command starts the timer model on it.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class StartTimerIfThisIsTimeLevelDDDSignal : Signal {}
