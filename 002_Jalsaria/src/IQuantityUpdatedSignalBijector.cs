using strange.extensions.signal.impl;

/// <summary>
/// Finds the signal that broadcasts the quantity of a magic tool.
/// </summary>
public interface IQuantityUpdatedSignalBijector {

	Signal<int> GetQuantityUpdatedSpecificSignal(IDMagicTools mt);
}
