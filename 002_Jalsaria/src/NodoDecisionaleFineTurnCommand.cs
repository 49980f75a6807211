/*
 * Decides what follows the end of a turn. If a GNT is happening, its animation discriminator is
 * signalled first. Then, if the global game events checker reports no event, the next turn starts;
 * otherwise the checker dispatches the signal for the event it found.
 */
using strange.extensions.command.impl;

public class NodoDecisionaleFineTurnCommand : Command
{
    bool nessunMetaEventoAccaduto;

    [Inject]
    public IGlobalGameEventsChecker globalGameEventsChecker { get; set; }

    [Inject]
    public StartTurnDCDSignal startTurnDCDSignal { get; set; }

    [Inject]
    public IGNTModel gntModel { get; set; }

    [Inject]
    public GNTAnimDiscriminatorSignal gntAnimDiscriminatorSignal { get; set; }

    public override void Execute()
    {
        if (gntModel.isGNTHappening()) gntAnimDiscriminatorSignal.Dispatch();

        // check() returning true means an event happened, so this field is true only when none
        // did.
        this.nessunMetaEventoAccaduto = !this.globalGameEventsChecker.check();

        if (this.nessunMetaEventoAccaduto)
        {
            this.startTurnDCDSignal.Dispatch();

        }
        else {
            this.globalGameEventsChecker.dispatchAppropriateGameEventSignalMethod();
        }
    }
}
