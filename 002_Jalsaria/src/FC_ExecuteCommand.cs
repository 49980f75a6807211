/*
 * Builds and runs one timed SuperInvoke sequence for the final combos animation. Execute marks
 * A4_FINAL_COMBOS_ANIM as started with Waller and then appends steps in order: exit the UI_INF_GP
 * scene and turn the blue background on, animate the nume or MT left in the gate, run the gate
 * fireworks model when it reports a non-zero time, turn the background off, and mark the animation
 * ended. Steps are only queued until Run, so the gate model is emptied while the sequence is
 * built, before its animation plays.
 */
using System;
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class FC_ExecuteCommand : Command
{
    private const float START_TIME_GATE_ELEM_ANIM = 0.1f;
    private const float TIME_TO_ANIMATE_NUME_RIMASTO_IN_GATE = 1.3f;
    private const float TIME_TO_ANIMATE_MT_RIMASTA_IN_GATE = 1.1f;
    private const float TIME_TO_ADD_AFTER_FW_FROM_MOSSE_AND_BEFORE_BOARD_GOING_UP = 1.2f;

    private const float DELAY_BETWEEN_ELEM_IN_GATE_AND_SUBSEQUENT_ANIMS = 1.3f;
    private const float DELAY_BETWEEN_FWFROMMOVES_AND_FWFROMBOARD = 1.0f;
    private const float TIME_IN_BETWEEN_GATE_BOARD_ELEMS = .5f;
    private const float FINAL_DELAY_BEFORE_BOARD_GOING_UP = .5f;

    /// <summary>
    /// Every helper appends to this one sequence, so the order of calls in Execute is the playback
    /// order.
    /// </summary>
    private readonly ObreMex.SuperInvoke.ISuperInvokeSequence fwSequence = SuperInvoke.CreateSequence();

    private static Action rc;


    [Inject]
    public IGateModel gateModel { get; set; }

    [Inject]
    public UIExitFromSceneByIdentifierDDDSignal uiExitFromSceneByIdentifierDDDSignal { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }


    [Inject]
    public FC_AnimateMTInGateDDDSignal fcAnimateMtInGateDddSignal { get; set; }

    [Inject]
    public FC_AnimateNumeInGateDCDSignal fcAnimateNumeInGateDcdSignal { get; set; }

    [Inject]
    public IFC_AnimateNumesOnBoardModel fc_AnimateNumesOnBoardModel { get; set; }

    [Inject]
    public IFC_AnimateNumesInGateModel fc_AnimateNumesInGateModel { get; set; }

    public override void Execute()
    {
        Waller.AnimationStarted(IDAnimations.A4_FINAL_COMBOS_ANIM);

        ViaUI_INF_AND_MettiBluUnderFW();
        FW_OnElementRimastoInGate();
        FW_NumesFromGatePerMosseAvanzate();
        fwSequence.AddMethod(() =>
        {
            toggleStateDDDSignal.Dispatch(GOToggleeName.FC_BLUE_BG, ToggleState.off);
        });
        // Closing step, queued after every delay, which tells Waller that the combos animation has
        // finished.
        fwSequence.AddMethod(() => { Waller.AnimationEnded(IDAnimations.A4_FINAL_COMBOS_ANIM); });
        fwSequence.Run();
    }

    private void FW_OnElementRimastoInGate()
    {
        // A short lead delay precedes the gate element step; the nume branch is checked first, and
        // GateModel never sets both flags at once.
        fwSequence.AddDelay(START_TIME_GATE_ELEM_ANIM);
        if (gateModel.isThereNume())
        {
            fwSequence.AddMethod(fcAnimateNumeInGateDcdSignal.Dispatch);
            fwSequence.AddDelay(TIME_TO_ANIMATE_NUME_RIMASTO_IN_GATE);
        }
        else if (gateModel.isThereMT())
        {
            fwSequence.AddMethod(fcAnimateMtInGateDddSignal.Dispatch);
            fwSequence.AddDelay(TIME_TO_ANIMATE_MT_RIMASTA_IN_GATE);
        }

        // Runs at once while the sequence is built rather than inside it, so the model reads empty
        // before the queued dispatch fires; both flags were already read above.
        gateModel.svoutaGate();
    }

    private void FW_NumesFromGatePerMosseAvanzate()
    {
        // Preparation happens now, and the returned length is the time to wait; zero adds nothing.
        // Example: a return of 2 adds a 2 s delay plus 1.2 s before the background turns off.
        float TimeForFWFromGateAndBoard = fc_AnimateNumesInGateModel.PrepareSequenceAndGetTotalTime();
        if (TimeForFWFromGateAndBoard != 0)
        {
            fwSequence.AddMethod(fc_AnimateNumesInGateModel.StartFwAnimSequence);
            fwSequence.AddDelay(TimeForFWFromGateAndBoard);
            fwSequence.AddDelay(TIME_TO_ADD_AFTER_FW_FROM_MOSSE_AND_BEFORE_BOARD_GOING_UP);
        }
    }

    /// <summary>
    /// Called first in Execute, so these two dispatches open the sequence with no delay before
    /// them.
    /// </summary>
    private void ViaUI_INF_AND_MettiBluUnderFW()
    {
        fwSequence.AddMethod(() => { uiExitFromSceneByIdentifierDDDSignal.Dispatch("UI_INF_GP"); });
        fwSequence.AddMethod(() => { toggleStateDDDSignal.Dispatch(GOToggleeName.FC_BLUE_BG, ToggleState.on); });
    }

    private void executeFireworks(IFC_AnimateNumesModel modelForAnim)
    {
        float TimeForFWFromGateAndBoard = modelForAnim.PrepareSequenceAndGetTotalTime();
        if (TimeForFWFromGateAndBoard != 0)
        {
            fwSequence.AddMethod(modelForAnim.StartFwAnimSequence);
            fwSequence.AddDelay(TimeForFWFromGateAndBoard);
        }
    }

    private void FWAnimFromGateMovesAndBoard()
    {
        executeFireworks(fc_AnimateNumesInGateModel);
    }
}
