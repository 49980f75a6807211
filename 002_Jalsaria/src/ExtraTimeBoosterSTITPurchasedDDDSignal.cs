/*
 * Carries a time amount and whether the time was bought on its own.
 */
using strange.extensions.signal.impl;

public class ExtraTimeBoosterSTITPurchasedDDDSignal: Signal<int, bool>
{
	
}
