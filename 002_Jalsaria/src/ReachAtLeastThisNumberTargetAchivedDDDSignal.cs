/*
 * No-argument signal that ShowAtLeastThisNumberTargetModel stores as its achieved signal.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class ReachAtLeastThisNumberTargetAchivedDDDSignal : Signal{
}
