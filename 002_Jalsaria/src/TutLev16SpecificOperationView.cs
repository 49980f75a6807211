/*
 * Implements ITutSpecificOperation by handing out its injected TutLev16SpecificOperationSignal as
 * a plain Signal.
 */
using strange.extensions.mediation.impl;

public class TutLev16SpecificOperationView : View, ITutSpecificOperation
{
    [Inject]
    public TutLev16SpecificOperationSignal tutLev16SpecificOperationSignal
    {
        get;
        set;
    }

    public strange.extensions.signal.impl.Signal GetOperation()
    {
        return tutLev16SpecificOperationSignal;
    }
}
