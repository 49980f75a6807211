/*
 * No-argument signal: the board-state model's achievedSignal, heard by BoardStateTargetMediator.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class BoardStateTargetAchievedDDDSignal : Signal{
}
