/*
 * Signal carrying one int, the number of a NumberTris trip.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ModifyNGCauseofNumberTrisSignal : Signal<int>{}
