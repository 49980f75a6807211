using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;
using PathologicalGames;
using I2.Loc;

/// <summary>
/// Shared enter and exit animation for spawned panels; exit returns the panel to its spawn pool
/// when pooled, otherwise destroys it.
/// </summary>
public class GeneralPanelAnimatorController : View{

	public System.Action onEnterInScene;
	public System.Action onExitFromScene;

	SpawnPool originSpawnPool;
	Animator panelAnimator;

	[HideInInspector]
	public bool isPonded = false;

	[Inject]
	public PanelExitedFromSceneDDDSignal panelExitedFromSceneDDDSignal{get;set;}

	public void init(){

	}

	// Use this for initialization
	protected override void Awake(){
		base.Awake ();

		panelAnimator = GetComponent<Animator> ();
	}

	/// <summary>
	/// Records the pool that spawned this panel; the despawn methods use it and need this to have
	/// run first.
	/// </summary>
	void OnSpawned(SpawnPool spawnPool){
		originSpawnPool = spawnPool;
	}

	public void enterInScene(){
		// Per sicurezza forzo la localScale ad essere sempre 1
		this.transform.localScale = Vector3.one;
		panelAnimator.SetTrigger ("EnterInScene");
	}

	/// <summary>
	/// Meant to be called by an animation event once the enter animation finishes.
	/// </summary>
	public void enteredInSceneNow(){
		if (onEnterInScene != null) {
			onEnterInScene ();
		}
	}

	public void exitFromScene(){
		panelAnimator.SetTrigger ("ExitFromScene");

		// Notifico anche che il panel attuale sta uscendo dalla scena
		panelExitedFromSceneDDDSignal.Dispatch (this.name);
	}

	// Gli passo un AnimatorTrigger da poter eseguire
	public void exitFromScene(AnimatorTriggers.PanelDirections exitTrigger){
		// Any direction not listed sets no trigger but is still reported as exiting.
		switch (exitTrigger) {
		case AnimatorTriggers.PanelDirections.TOP:
			panelAnimator.SetTrigger ("ExitFromScene");
			break;

		case AnimatorTriggers.PanelDirections.BOTTOM:
			panelAnimator.SetTrigger ("ExitFromSceneGoingDown");
			break;
		}

		// Notifico anche che il panel attuale sta uscendo dalla scena
		panelExitedFromSceneDDDSignal.Dispatch (this.name);
	}

	/// <summary>
	/// Skips the exit animation; the exit signal is still sent before the panel is removed.
	/// </summary>
	public void exitFromSceneImmediately(){
		// Notifico anche che il panel attuale sta uscendo dalla scena
		panelExitedFromSceneDDDSignal.Dispatch (this.name);
		BackThrowThePanelNow ();
	}

	public void nowDestroyThePanel(){
		originSpawnPool.Despawn (this.transform,originSpawnPool.transform);
	}

	public void ReallyDestroyThePanelNow(){
		Destroy (this.gameObject);
	}

	/// <summary>
	/// onExitFromScene runs before removal, so listeners can still read the panel.
	/// </summary>
	public void BackThrowThePanelNow(){
		if (onExitFromScene != null) {
			onExitFromScene ();
		}

		// isPonded picks pool despawn; a pooled panel destroyed instead would be lost from its
		// pool.
		if (isPonded) {
			originSpawnPool.Despawn (this.transform, originSpawnPool.transform);
		} else {
			Destroy (this.gameObject);
		}
	}
}
