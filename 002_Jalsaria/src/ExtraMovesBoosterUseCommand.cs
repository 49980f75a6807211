/// <summary>
/// Lowers the extra-moves booster count by one through the injected model.
/// </summary>
public class ExtraMovesBoosterUseCommand : strange.extensions.command.impl.Command
{
	[Inject] public IExtraMovesBoosterModel extraMovesBoosterModel { get; set; }

	public override void Execute()
    {
	    extraMovesBoosterModel.DecreaseBoosterQuantity();
    }
}
