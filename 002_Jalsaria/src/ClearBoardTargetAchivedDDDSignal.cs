/*
 * No-argument signal the clear-board model stores as its achievedSignal after injection.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class ClearBoardTargetAchivedDDDSignal : Signal {
}
