/*
 * Signal class with a bool payload, separate from the identically shaped ...Signal class.
 */
using strange.extensions.signal.impl;

public class AttackToBossAnimationStartedWithDamageDDDSingal: Signal<bool>
{
	public AttackToBossAnimationStartedWithDamageDDDSingal ()
	{
	}
}
