/*
 * Signal with a bool that is true when no box in the attack is armor-blocked.
 */
using UnityEngine;

public class AttackToBossAnimationStartedWithDamageDDDSignal: strange.extensions.signal.impl.Signal<bool>
{
	public AttackToBossAnimationStartedWithDamageDDDSignal()
	{
	}
}
