/*
 * Signal carrying the remaining clear-board count, dispatched after each decrement.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class ClearBoardNeededToAchieveTargetChangedDDDSignal : Signal<int> {

}
