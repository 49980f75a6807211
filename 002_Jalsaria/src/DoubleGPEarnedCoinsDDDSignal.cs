/// <summary>
/// Dispatched when the double-earned-coins item is gifted.
/// </summary>
public class DoubleGPEarnedCoinsDDDSignal : strange.extensions.signal.impl.Signal
{

}
