/*
 * Relays the show-panel and panel-exited signals to CommonPanelSpawnerView. Listeners are attached
 * in Update, not in OnEnable, once the object is enabled and the injected showPanelSignal is
 * non-null. They are detached in OnDisable, so disabling and re-enabling the object attaches them
 * again on the next frame.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class CommonPanelSpawnerMediator : Mediator
{

	[Inject] public CommonPanelSpawnerView commonPanelSpawnerView{ get; set; }
	[Inject] public ShowPanelSignal 	showPanelSignal { get; set; }
	[Inject] public PanelExitedFromSceneDDDSignal panelExitedFromSceneDDDSignal { get; set; }

	/// <summary>
	/// Guards against attaching the same listeners twice across frames; it is cleared whenever they
	/// are removed.
	/// </summary>
	bool listenerAdded = false;
	bool GOEnabled = false;

	void Update()
	{
		// Only showPanelSignal is null-checked, so panelExitedFromSceneDDDSignal is assumed to be
		// injected by the same point.
		if(GOEnabled && !listenerAdded && (showPanelSignal!=null))
		{
			showPanelSignal.AddListener(showPanel);
			panelExitedFromSceneDDDSignal.AddListener(panelExited);
			listenerAdded=true;
		}
	}

	void OnEnable()
	{
		GOEnabled=true;
	}

	void OnDisable()
	{
		GOEnabled=false;
		if(listenerAdded)
		{
			// Removal runs only if Update has already attached, which keeps a disable before the
			// first enabled frame harmless.
			showPanelSignal.RemoveListener(showPanel);
			panelExitedFromSceneDDDSignal.RemoveListener(panelExited);
			listenerAdded = false;
		}
	}

	private void showPanel(string panelName)
	{
		commonPanelSpawnerView.CreateAndShowIt(panelName);
	}

	private void panelExited(string panelName)
	{
		commonPanelSpawnerView.unPanelloEUscitoDiScena(panelName);
	}

}
