/*
 * Parameterless signal dispatched each time an unblocked nume hits the boss.
 */
using strange.extensions.signal.impl;


public class BossHittedDDDSignal: Signal
{
	public BossHittedDDDSignal()
	{
	}
}
