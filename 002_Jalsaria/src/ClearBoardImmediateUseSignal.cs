/// <summary>
/// Dispatched by ClearBoardPowerMediator when a clear-board purchase or gift signal arrives.
/// </summary>
public class ClearBoardImmediateUseSignal : strange.extensions.signal.impl.Signal
{

}
