/*
 * Signal carrying the exact-number sub-goal just achieved, so each mediator can match its view.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class TripExactlyThisNumberAchievedDDDSignal : Signal<INumberTripTargetParam> {

}
