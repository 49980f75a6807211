/*
 * Exposes a single parameterless strange Signal as the trigger, returned by getSignalTrigger.
 */
using strange.extensions.signal.impl;

public interface ITutSpecificTrigger {
	Signal getSignalTrigger();
}
