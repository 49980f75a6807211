/*
 * Signal dispatched when an attack that damaged a still-living boss ends.
 */
using strange.extensions.signal.impl;

public class AttackToBossEndedDDDSignal: Signal
{
	public AttackToBossEndedDDDSignal()
	{
	}
}
