using UnityEngine;
using strange.extensions.signal.impl;

//THIS IS A LIFT FOR BOARD STATE
//SO WE CAN CHECK TRIP
public class GlobalTripRunnerEndedDDDSignal : Signal {
}
