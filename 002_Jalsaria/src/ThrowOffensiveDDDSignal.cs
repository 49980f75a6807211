/*
 * No-payload signal on which both boss mediators call their view's Attack.
 */
using strange.extensions.signal.impl;

public class ThrowOffensiveDDDSignal : Signal
{
	public ThrowOffensiveDDDSignal()
	{
	}
}
