/// <summary>
/// Adds its injected int, as the extra move count, to the moves counter model.
/// </summary>
public class ExtraMovesBoosterImmediatePurchaseCommand : strange.extensions.command.impl.Command
{
	[Inject]
	public int extraMoves { get; set; }
    [Inject] public IMovesCounterModel movesCounter { get; set; }

    public override void Execute()
    {
        movesCounter.addExtraMoves(extraMoves);
    }

}
