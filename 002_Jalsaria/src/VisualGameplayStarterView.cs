/*
 * Dispatches StartGameplayVisuallySignal whenever startGPVisuallyNow is called. In Start, when
 * TrippyGlobalVar.isDevLev is set, the view also triggers that call itself after a one-second
 * delay.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex;
using ObreMex.SuperInvoke;

public class VisualGameplayStarterView : View {

	[Inject]
	public ShowPanelSignal ShowPanelSignal{ get; set;}

	[Inject]
	public StartGameplayVisuallySignal startGameplayVisuallySignal{ get; set;}

	public void init(){

	}

	public void startGPVisuallyNow (){
		

		startGameplayVisuallySignal.Dispatch ();
	}


	override protected void Start(){
		base.Start ();

		if (TrippyGlobalVar.isDevLev) {
			SuperInvoke.Run (() => {
				startGPVisuallyNow ();
			}, 1);
		}
	}
}
