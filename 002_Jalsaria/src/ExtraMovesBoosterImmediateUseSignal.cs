/// <summary>
/// Carries the number of extra moves to add; ExtraMovesPowerMView dispatches it.
/// </summary>
public class ExtraMovesBoosterImmediateUseSignal : strange.extensions.signal.impl.Signal<int>
{

}
