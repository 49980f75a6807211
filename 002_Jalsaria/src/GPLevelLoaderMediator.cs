/*
 * Forwards the level number from InstantiateGPLevelDDDSignal, and the DestroyCurrentLevelDDDSignal
 * request, to GPLevelLoaderView, which builds and destroys the level object. The view's init runs
 * before both listeners are attached. OnRemove detaches both, so no further calls reach the view
 * after removal.
 */
using strange.extensions.mediation.impl;
using ObreMex;
using UnityEngine;

public class GPLevelLoaderMediator : Mediator {
	
	[Inject]
	public GPLevelLoaderView gpLevelLoaderView{ get; set;}

	[Inject]
	public InstantiateGPLevelDDDSignal instantiateGpLevelDDDSignal{ get; set;}

	[Inject]
	public DestroyCurrentLevelDDDSignal destroyCurrentLevelDDDSignal{ get; set;}




	public override void OnRegister () {
		gpLevelLoaderView.init ();

		instantiateGpLevelDDDSignal.AddListener (InstantiateGPLevel);
		destroyCurrentLevelDDDSignal.AddListener (DestroyGPLevel);
	}

	public override void OnRemove () {
		
		instantiateGpLevelDDDSignal.RemoveListener (InstantiateGPLevel);
		destroyCurrentLevelDDDSignal.RemoveListener (DestroyGPLevel);
	}

	private void InstantiateGPLevel(int levelNumber){
		gpLevelLoaderView.InstantiateGPLevel (levelNumber);
	}

	private void DestroyGPLevel(){
		gpLevelLoaderView.DestroyGPLevel ();
	}
}
