/// <summary>
/// Payload-free signal that requests use of an extra-moves booster.
/// </summary>
public class ExtraMovesBoosterUseSignal : strange.extensions.signal.impl.Signal
{
	
}
