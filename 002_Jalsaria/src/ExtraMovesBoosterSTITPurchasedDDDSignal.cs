/// <summary>
/// Carries the move count and whether the moves were bought on their own, not as part of a bundle.
/// </summary>
public class ExtraMovesBoosterSTITPurchasedDDDSignal : strange.extensions.signal.impl.Signal<int, bool>
{
	
}
