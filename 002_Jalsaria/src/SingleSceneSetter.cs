/*
 * Mediator and view pair: on registration, the mediator calls init, which sets the game flow
 * model's current scene to the view's currentSingleScene field.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SingleSceneSetterMediator : Mediator {

	[Inject] public SingleSceneSetterView singleSceneSetterView {get;set;}

	public override void OnRegister(){
		singleSceneSetterView.init ();
	}

	public override void OnRemove(){
		
	}
}

public class SingleSceneSetterView : View{

    [Inject] public IGameFlowModel gameFlowModel { get; set; }
	public SceneType currentSingleScene;

	public void init(){
		gameFlowModel.CurrentScene = currentSingleScene;
	}
}
