/// <summary>
/// Carries the new extra-moves booster quantity to listeners.
/// </summary>
public class ExtraMovesBoosterQuantityUpdatedDDDSignal : strange.extensions.signal.impl.Signal<int>
{

}
