/// <summary>
/// Carries the new clear-board booster quantity to listeners such as
/// ClearBoardBoosterQuantityMediator.
/// </summary>
public class ClearBoardBoosterQuantityUpdatedDDDSignal : strange.extensions.signal.impl.Signal<int>
{

}
