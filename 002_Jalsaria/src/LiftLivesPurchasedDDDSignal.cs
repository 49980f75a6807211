/*
 * Payload-free signal. `LiftLivesSTIT` dispatches it on purchase or gift, and
 * `LiftLivesButtonShowerLogicMediator` hides the button on it.
 */
using UnityEngine;
using strange.extensions.signal.impl;


public class LiftLivesPurchasedDDDSignal : Signal  {
}
