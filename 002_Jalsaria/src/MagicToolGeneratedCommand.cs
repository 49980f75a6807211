/*
 * Records the injected magic tool id in the gate model, which clears the nume flag, and requests
 * the MTSpawn sound effect.
 */
using strange.extensions.command.impl;

public class MagicToolGeneratedCommand : Command
{
    [Inject]
    public IDMagicTools idMagicTool { get; set; }

    [Inject]
    public IGateModel gateModel { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }

    public override void Execute()
    {
        gateModel.insertMt(idMagicTool);
        playSoundFxDddSignal.Dispatch("MTSpawn");
    }
}
