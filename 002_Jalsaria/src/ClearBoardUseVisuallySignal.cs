/// <summary>
/// Tells ClearBoardPowerMediator to start the view's explosion animation; dispatched by the
/// clear-board command.
/// </summary>
public class ClearBoardUseVisuallySignal : strange.extensions.signal.impl.Signal
{

}
