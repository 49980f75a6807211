/*
 * Signal carrying one int, the trip number, to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ModifyNGCauseofCNTSignal : Signal<int>{}
