/*
 * Exposes a single parameterless strange Signal as the operation, returned by GetOperation.
 */
using strange.extensions.signal.impl;

public interface ITutSpecificOperation {
	Signal GetOperation();
}
