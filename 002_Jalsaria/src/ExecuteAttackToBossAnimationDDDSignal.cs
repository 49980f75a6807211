/*
 * Signal carrying the list of box attacks to animate against the boss.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExecuteAttackToBossAnimationDDDSignal: strange.extensions.signal.impl.Signal<List<AttackToBossInfo>>
{
	public ExecuteAttackToBossAnimationDDDSignal()
	{
	}
}
