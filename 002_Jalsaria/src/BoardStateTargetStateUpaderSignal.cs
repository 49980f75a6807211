/*
 * Signal carrying one TripInfoTO, the payload type the board-state updater command injects.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class BoardStateTargetStateUpaderSignal : Signal <TripInfoTO> {
}
