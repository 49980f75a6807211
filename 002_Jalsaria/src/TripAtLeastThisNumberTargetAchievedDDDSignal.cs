/*
 * Parameterless signal the at-least-this-number model uses as its achieved signal.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class TripAtLeastThisNumberTargetAchievedDDDSignal : Signal {}
