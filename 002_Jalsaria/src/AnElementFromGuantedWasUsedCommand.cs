using strange.extensions.command.impl;

/// <summary>
///Command che viene invocato ogni qual volta un guantone è stato svuotato. Si è quindi
/// usato l'effetto
/// </summary>
public class AnElementFromGuantedWasUsedCommand : Command {
    [Inject]
    public IGuantoModel guantoModel { get; set; }

    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { get; set; }

    /// <summary>
    /// Empties the glove and spends one glove booster for each element used.
    /// </summary>
    public override void Execute() {
        guantoModel.makeItEmpty();
        guantoUsageBoosterModel.DecreaseBoosterQuantity();
    }
}
