/*
 * Disables touch on every gameplay element outside the injected active set; active elements are
 * not re-enabled here.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using System.Linq;


public class SetTutorialLimitationCommand : Command
{
    [Inject]
    public HashSet<GameplayElement> activeElements
    {
        get;
        set;
    }

    [Inject]
    public ToggleTouch4GPElementsSignal toggleTouch4GPElementsSignal
    {
        get;
        set;
    }

    public override void Execute()
    {
        HashSet<GameplayElement> inActiveElements = new HashSet<GameplayElement>((GameplayElement[])System.Enum.GetValues(typeof(GameplayElement)));
        // Every declared active member is also in the full set, so the symmetric difference is the
        // full set minus them. Members A, B and C with active {B} leave {A, C}, and an empty
        // active set disables everything.
        inActiveElements.SymmetricExceptWith(activeElements);
        toggleTouch4GPElementsSignal.Dispatch(inActiveElements.ToArray(), ToggleState.DISABLE);
    }

}
