/*
 * Connects the gate animation view to three signals. When either jump animation starts, the view
 * looks up its gate components. Each number-change signal passes its number straight to the
 * matching view method. OnRegister initialises the view before adding any listener, and OnRemove
 * detaches the same three listeners.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class GNTAnimManagerMediator :Mediator
{
    #region injects

    [Inject]
    public GNTAnimManagerView gntAnimManagerView { get; set; }

    [Inject]
    public VisuallyChangeNumberCNTAnimDDDSignal visuallyChangeNumberCNTAnimDDDSignal { get; set; }

    [Inject]
    public VisuallyChangeNumber4NumberTripAnimDDDSignal visuallyChangeNumber4NumberTripAnimDDDSignal { get; set; }

    [Inject]
    public InternalAnimationStartedDDDSignal internalAnimationStartedDDDSignal { get; set; }

    #endregion

    #region strange ecosystem

    public override void OnRegister()
    {
        // This must run first, because it finds the gate object that settingUpAllStuffs and both
        // change methods read.
        gntAnimManagerView.init();

        internalAnimationStartedDDDSignal.AddListener(settingUpTheView);

        visuallyChangeNumberCNTAnimDDDSignal.AddListener(changeTheNumberOnCNT);

        visuallyChangeNumber4NumberTripAnimDDDSignal.AddListener(changeNumberAnimOnNumberTrip);
    }

    public override void OnRemove()
    {
        internalAnimationStartedDDDSignal.RemoveListener(settingUpTheView);

        visuallyChangeNumberCNTAnimDDDSignal.RemoveListener(changeTheNumberOnCNT);

        visuallyChangeNumber4NumberTripAnimDDDSignal.RemoveListener(changeNumberAnimOnNumberTrip);
    }

    #endregion

    #region receptors

    private void settingUpTheView(IDAnimations IDAnimation)
    {
        // Only these two animation IDs trigger the component lookup. Both jump commands dispatch
        // this started signal before their first number change, so the view's cached components
        // are set before they are used.
        if (IDAnimation == IDAnimations.A1_CNT_CHANGE_NUMER_ANIM || 
            IDAnimation == IDAnimations.A22_JUMPINO_NUMBER_TRIP)
        {
            gntAnimManagerView.settingUpAllStuffs();
        }
    }

    private void changeTheNumberOnCNT(int numberToSpawn)
    {
        gntAnimManagerView.changeNumberAnimOnCNT(numberToSpawn);
    }

    private void changeNumberAnimOnNumberTrip(int theWillBeNumber)
    {
        gntAnimManagerView.changeNumberAnimOnNumberTrip(theWillBeNumber);
    }

    #endregion
}
