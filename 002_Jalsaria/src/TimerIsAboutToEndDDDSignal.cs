/*
 * The time model sends this once remaining whole seconds reach eleven.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class TimerIsAboutToEndDDDSignal : Signal {}
