/*
 * Signal dispatched instead of the end signal when an attack leaves the boss dead.
 */
using strange.extensions.signal.impl;

public class BossIsTakingLastAttackButItIsDiedDDDSignal: Signal
{
	public BossIsTakingLastAttackButItIsDiedDDDSignal()
	{
	}
}
