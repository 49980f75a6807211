/*
 * Mediator that initialises GateView and forwards generation signals to it. Each NumeModel from
 * NextNumeGeneratedDCDSignal calls spawnNume, and each IDMagicTools from
 * MagicToolGeneratedDcdSignal calls spawnMagicBall. Both listeners are removed when the mediator
 * is removed.
 */
using strange.extensions.mediation.impl;

public class GateMediator : Mediator
{
    [Inject]
    public GateView gateView { get; set; }

    [Inject]
    public NextNumeGeneratedDCDSignal nextNumeGeneratedDCDSignal { get; set; }

    [Inject]
    public MagicToolGeneratedDCDSignal magicToolGeneratedDcdSignal { get; set; }


    public override void OnRegister()
    {
        gateView.init();
        nextNumeGeneratedDCDSignal.AddListener(spawnTheNume);
        magicToolGeneratedDcdSignal.AddListener(spawnTheMagicBall);
    }

    public override void OnRemove()
    {
        nextNumeGeneratedDCDSignal.RemoveListener(spawnTheNume);
        magicToolGeneratedDcdSignal.RemoveListener(spawnTheMagicBall);
    }

    internal void spawnTheNume(NumeModel nume)
    {
        gateView.spawnNume(nume);
    }

    internal void spawnTheMagicBall(IDMagicTools IDmb)
    {
        gateView.spawnMagicBall(IDmb);
    }
}
