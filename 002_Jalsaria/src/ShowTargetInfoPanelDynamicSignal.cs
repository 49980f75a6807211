/*
 * StrangeIoC signal carrying one int; both target-info buttons dispatch level numbers on it.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ShowTargetInfoPanelDynamicSignal : Signal<int> {
	
}
