/*
 * Signal carrying the screen position where an unblocked nume will hit.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class BossTakingDamageInThisPositionDDDSignal : Signal<Vector2>
{

	public BossTakingDamageInThisPositionDDDSignal()
	{
	}
}
