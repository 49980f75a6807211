/// <summary>
/// Fired when a clear-board item is bought or gifted; ClearBoardPowerMediator relays it as
/// ClearBoardImmediateUseSignal.
/// </summary>
public class ClearBoardImmediateUseSTITPurchasedDDDSignal : strange.extensions.signal.impl.Signal
{

}
