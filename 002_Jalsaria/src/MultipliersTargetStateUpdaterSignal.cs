/*
 * Signal carrying one TripInfoTO, the payload type the multipliers updater command injects.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class MultipliersTargetStateUpdaterSignal : Signal <TripInfoTO> {
}
