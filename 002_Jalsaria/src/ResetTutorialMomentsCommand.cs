/*
 * Undoes the visible effects of one tutorial moment. It checks each of the moment's flags on its
 * own and dispatches the matching undo signal: hide the hand, re-enable touch, lift the
 * interaction limitations, switch off the element highlights and hide the arrow. Balloon text,
 * start triggers, specific operations and the fake animation flag are left untouched.
 */
using Scripts.Tutorial.Models.Structures;
using strange.extensions.command.impl;

public class ResetTutorialMomentsCommand : Command{

    [Inject]
    public TutMomentParamStructure tutorialMomentParam
    {
        get;
        set;
    }

    [Inject]
    public HideManoTutorialDDDSignal hideManoTutorialDDDSignal
    {
        get;
        set;
    }

    [Inject]
    public ResetTutorialLimitationSignal resetTutorialLimitationSignal
    {
        get;
        set;
    }
    [Inject]
    public HighlightOnOffGPElementSignal highlightOnOffMultiplierSignal
    {
        get;
        set;
    }

    [Inject]
    public HideHighlightArrowDDDSignal hideHighlightArrowDddSignal
    {
        get;
        set;
    }
    
    [Inject]
    public ToggleTouch4PFastSignal toggleTouch4PFastSignal
    {
        get;
        set;
    }

    public override void Execute()
    {
        if(tutorialMomentParam.IsManoRequested())
        {
            hideManoTutorialDDDSignal.Dispatch();
        }
        if(tutorialMomentParam.IsDisableTouchRequested())
        {
            toggleTouch4PFastSignal.Dispatch(ToggleState.ENABLE);
        }
        if(tutorialMomentParam.ThereAreLimitazions())
        {
            // Passes back the same active-element set that the moment was configured with.
            resetTutorialLimitationSignal.Dispatch(tutorialMomentParam.GetLimitations());
        }
        if(tutorialMomentParam.IsHighlightRequested())
        {
            // false switches the highlight off for the same elements.
            highlightOnOffMultiplierSignal.Dispatch(tutorialMomentParam.GetElementsToHighlight(), false);
        }

        if(tutorialMomentParam.IsHighlightWithArrowRequested())
        {
            hideHighlightArrowDddSignal.Dispatch();
        }

    }

}
