/*
 * Sets up one tutorial moment from a TutMomentParamStructure by dispatching signals in a fixed
 * order: vignette, hand, touch blocking, limitations, any moment-specific signal, highlights and
 * arrow. It then marks the fake tutorial animation as started or ended. Each part runs only when
 * the structure asks for it, except the vignette and the fake animation. Those two are always set
 * one way or the other, so state left by an earlier moment is replaced.
 */
using Scripts.Tutorial.Models.Structures;
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;

public class PrepareTutorialMomentCommand : Command {

	public PrepareTutorialMomentCommand() { }

	#region EXTERNALS

	[Inject]
	public TutMomentParamStructure   tutorialMomentParam { get; set; }

	[Inject]
	public ShowVignettaDDDSignal showVignettaDddSignal { get; set; }

	[Inject]
	public HideVignettaDDDSignal hideVignettaDddSignal { get; set; }

	[Inject]
	public ShowManoTutorialDDDSignal showManoTutorialDddSignal { get; set; }

	[Inject]
	public SetTutorialLimitationsSignal setTutorialLimitationsSignal { get; set; }

	[Inject]
    public HighlightOnOffGPElementSignal highlightOnOffMultiplierSignal { get; set; }

	[Inject]
	public ShowHighlightArrowDDDSignal showHighlightArrowDddSignal { get; set; }

    [Inject]
	public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

    #endregion

	public override void Execute()
	{
        //check Vignetta
		if (tutorialMomentParam.IsVignettaRequested())
		{
           showVignettaDddSignal.Dispatch(tutorialMomentParam.GetTipoVignetta(), tutorialMomentParam.GetTestoVignetta());
		}
        else
        {
        	hideVignettaDddSignal.Dispatch();
		}

		// check Mano
		if (tutorialMomentParam.IsManoRequested())
		{
			showManoTutorialDddSignal.Dispatch(new ShowManoTutorialTO(tutorialMomentParam.GetPartenzaMano(), tutorialMomentParam.GetDestinazioneMano()));
		}

		// disable touch for mt in pf
		if(tutorialMomentParam.IsDisableTouchRequested())
        {
            // Switching touch off is dispatched after a 0.1 delay, so it lands after every other
            // dispatch in this command has already run.
            SuperInvoke.Run(()=> {
                toggleTouch4PFastSignal.Dispatch(ToggleState.OFF);
            }, 0.1f);
		}

		// Check Limitations
		if (tutorialMomentParam.ThereAreLimitazions())
		{
			setTutorialLimitationsSignal.Dispatch(tutorialMomentParam.GetLimitations());
		}

		// Check Specific Commands
		if (tutorialMomentParam.AreSpecificOperationRequested())
		{
			// The structure supplies this signal itself, so what runs here depends on the moment's
			// data.
			tutorialMomentParam.GetSpecificCommandOperation().Dispatch();
		}

		// Check Highlights
		if (tutorialMomentParam.IsHighlightRequested())
		{
			// Highlighting is only ever switched on here, with the flag true.
			highlightOnOffMultiplierSignal.Dispatch(tutorialMomentParam.GetElementsToHighlight(), true);
		}

		// Check Arrows
		if (tutorialMomentParam.IsHighlightWithArrowRequested())
		{
			showHighlightArrowDddSignal.Dispatch(
                tutorialMomentParam.GetArrowPosition(),
				tutorialMomentParam.GetArrowDirection()
			);
		}

        //Check Tutorial Fake Animation
        if(tutorialMomentParam.IsTutorialFakeAnimationRequested()){
            Waller.AnimationStarted(IDAnimations.A50_TUT_FAKE_ANIMATION);
        }else{
            Waller.AnimationEnded(IDAnimations.A50_TUT_FAKE_ANIMATION);
        }

    }
}
