/*
 * Routes LoadDalravoSceneDDDSignal and DestroyDalravoSceneDDDSignal to DalravoSceneLoaderView's
 * load and delete methods, after calling the view's Init on registration. Both listeners are
 * removed in OnRemove.
 */
using strange.extensions.mediation.impl;

public class DalravoSceneLoaderMediator : Mediator {

	[Inject]
	public DalravoSceneLoaderView dalravoSceneLoaderView{ get; set;}

	[Inject]
	public LoadDalravoSceneDDDSignal LoadDalravoSceneDddSignal{ get; set;}

	[Inject]
	public DestroyDalravoSceneDDDSignal DestroyDalravoSceneDddSignal{ get; set;}

	public override void OnRegister ()
	{
		dalravoSceneLoaderView.Init ();

		LoadDalravoSceneDddSignal.AddListener (LoadScene);
		DestroyDalravoSceneDddSignal.AddListener (DestroyScene);
	}

	public override void OnRemove ()
	{
		LoadDalravoSceneDddSignal.RemoveListener (LoadScene);
		DestroyDalravoSceneDddSignal.RemoveListener (DestroyScene);
	}

	private void LoadScene(){
		// The view rejects a second load with a warning, so at most one scene instance exists.
		dalravoSceneLoaderView.LoadDalravoScene ();
	}

	private void DestroyScene(){
		dalravoSceneLoaderView.DeleteDalravoScene ();
	}
}
