/*
 * Finds the mini number gate object and destroys the element under it: a FullNumeView nume through
 * destroyTheNumeGO(false), and a CommonMTBehavior through DestroyTheMt.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class DestroyElementInGateCommand : Command
{
    public override void Execute()
    {
        GameObject gate = GPElementGOsFinder.GetGPElement(GameplayElement.MINI_NUMBER_GATE);
        
        FullNumeView numeView = gate.GetComponentInChildren<FullNumeView>();
        // Each component may be missing, so both lookups are null-checked, and an empty gate
        // leaves the command doing nothing.
        if (numeView != null)
        {
            numeView.destroyTheNumeGO(false);
        }

        CommonMTBehavior commonMTBehavior = gate.GetComponentInChildren<CommonMTBehavior>();
        if (commonMTBehavior != null)
        {
            commonMTBehavior.DestroyTheMt();
        }
    }
}
