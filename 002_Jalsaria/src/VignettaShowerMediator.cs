/*
 * Connects three signals to the VignettaShowerView. The show signal forwards the shape id and
 * text, while both the hide signal and the UI exit-from-scene signal call the view's hide.
 * Subscriptions are added on register and removed on removal.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using DG.Tweening;
using UnityEngine;

public class VignettaShowerMediator : Mediator {

	[Inject]
	public VignettaShowerView vignettaControllerView { get; set; }

	[Inject]
	public ShowVignettaDDDSignal showVignettaDddSignal { get; set; }

	[Inject]
	public HideVignettaDDDSignal hideVignettaDddSignal { get; set; }

	[Inject]
	public UIExitFromSceneDDDSignal uiExitFromSceneDDDSignal { get; set; }

	public override void OnRegister()
	{
		vignettaControllerView.init();
		showVignettaDddSignal.AddListener(ShowVignetta);
		hideVignettaDddSignal.AddListener(HideVignetta);
		// The view ignores a hide when nothing is shown, so both hide sources can fire safely.
		uiExitFromSceneDDDSignal.AddListener(HideVignetta);
	}

	public override void OnRemove()
	{
		showVignettaDddSignal.RemoveListener(ShowVignetta);
		hideVignettaDddSignal.RemoveListener(HideVignetta);
		uiExitFromSceneDDDSignal.RemoveListener(HideVignetta);
	}

	private void ShowVignetta(IDVignetta vignettaToShow, string text)
	{
		vignettaControllerView.ShowVignetta(vignettaToShow, text);
	}

	private void HideVignetta()
	{
		vignettaControllerView.HideVignetta();
	}
		
}
