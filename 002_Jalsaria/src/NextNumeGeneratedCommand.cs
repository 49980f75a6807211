/*
 * Stores the injected nume in the gate model, which clears any MT flag, tells Waller that the A7
 * gate comparison animation has ended, and requests the NumeSpawn sound.
 */
using strange.extensions.command.impl;

public class NextNumeGeneratedCommand : Command
{
    [Inject]
    public NumeModel numeModel { get; set; }

    [Inject]
    public IGateModel gateModel { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }


    public override void Execute()
    {
        gateModel.insertNume(numeModel);
        Waller.AnimationEnded(IDAnimations.A7_COMPARIZIONE_NUME_IN_GATE_ANTIANIM);
        PlaySoundFxDddSignal.Dispatch("NumeSpawn");
    }
}
