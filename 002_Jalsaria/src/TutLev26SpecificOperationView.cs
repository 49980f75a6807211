/*
 * Implements ITutSpecificOperation by handing out its injected TutLev26SpecificOperationSignal as
 * a plain Signal.
 */
using strange.extensions.mediation.impl;

public class TutLev26SpecificOperationView : View, ITutSpecificOperation
{
    [Inject]
    public TutLev26SpecificOperationSignal tutLev26SpecificOperationSignal
    {
        get;
        set;
    }

    public strange.extensions.signal.impl.Signal GetOperation()
    {
        return tutLev26SpecificOperationSignal;
    }
}
