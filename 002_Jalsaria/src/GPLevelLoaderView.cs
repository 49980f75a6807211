/*
 * Instantiates the LevelBootRootGO prefab from Resources, loading the asset once and caching it.
 * InstantiateGPLevel first resets the current-level model, then fills in the level number and that
 * level's state from the progress model. ShadowLoadGP creates an instance, destroys it right away
 * and then invokes its callback.
 */
using System;
using UnityEngine;
using strange.extensions.context.impl;
using ObreMex;
using strange.extensions.pool.impl;
using strange.extensions.mediation.impl;

public class GPLevelLoaderView : View {

	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel {get;set;}

	[Inject]
	public ITrippyLevelProgressModel trippyLevelProgressModel {get;set;}

	private GameObject currentLevelAssetLoaded;
	private GameObject currentLevelInstantiated;

	public void init(){
		currentLevelInstantiated = null;
	}

	public void InstantiateGPLevel(int levelNumber){
		
		if (currentLevelAssetLoaded == null) {
			currentLevelAssetLoaded = Resources.Load<GameObject> ("LevelBootRootGO");
		}

		// The reset comes before the fields are set, so no value from the previous level survives.
		currentLevelInfoModel.Reset ();

		currentLevelInfoModel.LevelNumber = levelNumber;

		currentLevelInfoModel.LevelToBePlayedState = trippyLevelProgressModel.GetLevelProgressInfo (levelNumber).LevelState;

		// Only the latest instance is tracked, and DestroyGPLevel destroys just that one.
		currentLevelInstantiated = GameObject.Instantiate (currentLevelAssetLoaded);
	}

	public void ShadowLoadGP(Action callback){

		if (currentLevelAssetLoaded == null) {
			currentLevelAssetLoaded = Resources.Load<GameObject> ("LevelBootRootGO");
		}


		currentLevelInstantiated = GameObject.Instantiate (currentLevelAssetLoaded);

		DestroyGPLevel ();

		callback ();
	}

	public void DestroyGPLevel(){
		GameObject.Destroy (currentLevelInstantiated);
	}
}
