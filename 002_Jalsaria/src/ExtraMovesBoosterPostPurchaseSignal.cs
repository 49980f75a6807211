/// <summary>
/// Dispatched by ExtraMovesPowerMView only when extra moves were bought on their own.
/// </summary>
public class ExtraMovesBoosterPostPurchaseSignal : strange.extensions.signal.impl.Signal
{

}
