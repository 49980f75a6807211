/*
 * Keeps at most one instance of the DalravoScene prefab. sceneLoaded guards both loading and
 * deleting, and a call made in the wrong state only logs a warning.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class DalravoSceneLoaderView : View {

	public GameObject DalravoScene;

	private GameObject loadedBraretraScene;

	private bool sceneLoaded;

	public void Init(){
		
	}

	public void LoadDalravoScene(){

		if (!sceneLoaded) {
			loadedBraretraScene = Instantiate (DalravoScene);
			sceneLoaded = true;
		} else {
			Debug.LogWarning ("Scena Dalravo già instanziata");
		}
	}

	public void DeleteDalravoScene(){
		if (sceneLoaded) {
			Destroy (loadedBraretraScene);
			loadedBraretraScene = null;
			sceneLoaded = false;
		} else {
			Debug.LogWarning ("Scena Dalravo non presente");
		}
	}
}
