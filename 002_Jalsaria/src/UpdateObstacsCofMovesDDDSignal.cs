/*
 * Dispatched first by UpdateObstacsCofMoveCommand; drives FreezeDecrementorEfficienteCommand's
 * actualDecrement listener.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class UpdateObstacsCofMovesDDDSignal : Signal {
}
