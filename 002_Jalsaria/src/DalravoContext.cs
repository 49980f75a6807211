/*
 * Declares this context's bindings on top of UberContext's. StartSignal runs DalravoStartCommand,
 * and the share and camera-permission signals map to their commands. Each listed view gets its
 * mediator when it registers. The remaining DDD signals are bound as singletons.
 */
using strange.extensions;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.command.api;

public class DalravoContext : UberContext
{

	public DalravoContext(MonoBehaviour view) : base(view)
	{
	}
	
	public DalravoContext (MonoBehaviour view, ContextStartupFlags flags) : base (view, flags)
	{
	}
	
	protected override void mapBindings ()
	{
		base.mapBindings ();
	
		// DalravoStartCommand reads IBraretraInfoModel, so the selfie boss must already be set in
		// the model when StartSignal fires.
		commandBinder.Bind<StartSignal> ().To<DalravoStartCommand> ();
		mediationBinder.Bind<BraretraSelfieManagerView>().To<BraretraSelfieManagerMediator>();

		mediationBinder.Bind <SpawnStructureBraretraView>().To <SpawnStructureBraretraMediator>();
		mediationBinder.Bind <CommonPanelSpawnerView>().To <CommonPanelSpawnerMediator>();


        // As singletons, every injection receives one shared instance, so a dispatch such as
        // DalravoStartCommand's reaches listeners added by any other class.
        injectionBinder.Bind <InitializeBraretraSelfieDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <TakeShootButtonPressedDDDSignal> ().ToSingleton ();

        commandBinder.Bind<ShareBraretraSelfieSignal> ().To<ShareBraretraSelfieCommand> ();
        commandBinder.Bind<ShareItemsSignal> ().To<ShareItemsCommand> ();
        commandBinder.Bind<CameraPermissionDeniedSignal> ().To<CameraPermissionDeniedCommand> ();

        mediationBinder.Bind <BraretraSwipeHintView>().To <BraretraSwipeHintMediator>();
		
		// Mediators for the mano tutorial
		mediationBinder.Bind <ManoTutorialView>().To <ManoTutorialMediator>();
		// The tutorial show and hide signals are shared the same way, so dispatchers and the
		// tutorial mediator use one instance.
		injectionBinder.Bind <ShowManoTutorialDDDSignal> ().ToSingleton ();
		injectionBinder.Bind <HideManoTutorialDDDSignal> ().ToSingleton ();

		// Signals for common panels
		injectionBinder.Bind<BoardNegativeExitFromSceneDDDSignal>().ToSingleton();

		mediationBinder.Bind <FC_BlueBGView>().To <FC_BlueBGMediator>();
		
	}
	
}
