/*
 * Signal carrying the multiplier sub-goal just achieved, so each mediator can match its view.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class MultiplierTargetAchievedDDDSignal : Signal<IMultiplierTargetParam> {

}
