/*
 * Adds the UI layer's bindings on top of UberContext's: a one-shot start command, then grouped
 * bindings for canvas loading, Serpe, Dalravo, touch input, panels, screen flow, purchases, the
 * Android back button, review prompts and debugging. Most signals are bound CrossContext as
 * singletons, so other contexts inject and dispatch the same instances. commandBinder entries run
 * a new command on each dispatch unless marked Once.
 */
using UnityEngine;

public class UIContext : UberContext
	{
		public UIContext(MonoBehaviour view) : base (view)
		{
		}

		public UIContext(MonoBehaviour view, strange.extensions.context.api.ContextStartupFlags flags) : base(view, flags)
		{
		}

		protected override void mapBindings()
		{
			// Base bindings go in first; these add to them.
			base.mapBindings();			

			// Once() removes the binding after the first StartSignal, so UIStartCommand runs a
			// single time.
			commandBinder.Bind<StartSignal>().To<UIStartCommand>().Once();
			// CrossContext makes this singleton available to other contexts, so they all share one
			// instance.
			injectionBinder.Bind<GPStartSignal4CommandsDDDSignal> ().CrossContext ().ToSingleton ();

			CanvasLoadingSwitchersBindings();

			SerpeSwitchersBindings();

			DalravoSwitcherBingings();

			TouchBindings();

			GeneralPanelsBindings();

			FlowControllerBindings();

			mediationBinder.Bind<PurchaserView>().To<PurchaserMediator>();
			mediationBinder.Bind<AndroidBackButtonCheckerView>().To<AndroidBackButtonCheckerMediator> ();
			mediationBinder.Bind<AndroidBackButtonListenerView>().To<AndroidBackButtonListenerMediator> ();

			commandBinder.Bind<ShowAskForReviewPanelSignal>().To<ShowAskForReviewPanelCommand>();

			DebugPurposesBindings();
		}

		#region bindings
		/// <summary>
		/// Binds only the loading mediator and its init signal. The signal is not CrossContext, so
		/// only this context shares it.
		/// </summary>
		private void CanvasLoadingSwitchersBindings()
		{
			mediationBinder.Bind<CanvasLoadingView>().To<CanvasLoadingMediator>();
			injectionBinder.Bind<InitializeCanvasLoadingDDDSignal>().ToSingleton ();


		}

		/// <summary>
		/// Binds the camera, pin and pallino update signals for Serpe, each a cross-context
		/// singleton so another context can react to UI dispatches.
		/// </summary>
		private void SerpeSwitchersBindings()
		{
			injectionBinder.Bind<SetDirectlyFocusCameraToLevelNumberDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<MovePinToLevelPositionDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<ScrollFocusCameraToLevelNumberDDDSignal>().CrossContext().ToSingleton ();
			injectionBinder.Bind<UpdatePallinoVisualStateDDDSignal>().CrossContext().ToSingleton ();
			injectionBinder.Bind<UpdateAllPalliniVisualStateDDDSignal>().CrossContext().ToSingleton ();
		}

		/// <summary>
		/// Binds a mediator for the Dalravo scene loader plus its load and destroy signals, both
		/// shared across contexts.
		/// </summary>
		private void DalravoSwitcherBingings()
		{
			mediationBinder.Bind<DalravoSceneLoaderView>().To<DalravoSceneLoaderMediator>();
			injectionBinder.Bind<LoadDalravoSceneDDDSignal>().CrossContext().ToSingleton ();
			injectionBinder.Bind<DestroyDalravoSceneDDDSignal>().CrossContext().ToSingleton ();
		}

		/// <summary>
		/// Binds the panel stack and the panel lifecycle signals. The NoMorePanelsInSceneDDDSignal
		/// and PanelEnteredInSceneDDDSignal bound here are the ones the main-screen touch helper
		/// listens to.
		/// </summary>
		private void GeneralPanelsBindings()
		{
			mediationBinder.Bind<PanelStackControllerView> ().To<PanelStackControllerMediator> ();
			injectionBinder.Bind<ShowPanelSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<PanelEnteredInSceneDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<PanelExitedFromSceneDDDSignal> ().CrossContext ().ToSingleton ();
			injectionBinder.Bind<NoMorePanelsInSceneDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<BuyPanelEnteredInSceneDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<ThrowLastPanelEnteredDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<ExitButtonOfPanelPressedSignal>().CrossContext().ToSingleton();

			// Common popups
			commandBinder.Bind<ShowPrePlayPanelDynamicSignal>().To<ShowPrePlayPanelDynamicCommand>();
			commandBinder.Bind<ShowLivesPanelDynamicSignal>().To<ShowLivesPanelDynamicCommand>();

			commandBinder.Bind<ShowFriendsScoreFooterSignal>().To<ShowFriendsScoreFooterCommand>();

			// Bound both as a cross-context singleton and to a command, so the injected instance
			// other contexts dispatch triggers ShowTargetInfoPanelDynamicCommand.
			injectionBinder.Bind<ShowTargetInfoPanelDynamicSignal>().CrossContext().ToSingleton();
			commandBinder.Bind<ShowTargetInfoPanelDynamicSignal>().To<ShowTargetInfoPanelDynamicCommand>();

			injectionBinder.Bind<UpdateBraretraSelfiePanelDDDSignal>().CrossContext().ToSingleton();

			//for visual adjustments
			injectionBinder.Bind<UIEnterInSceneDDDSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<UIExitFromSceneDDDSignal>().ToSingleton().CrossContext();

			// This pair carries a string id, which FriendScoreFooterMediator compares with its
			// GameObject name.
			injectionBinder.Bind<UIEnterInSceneByIdentifierDDDSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<UIExitFromSceneByIdentifierDDDSignal>().ToSingleton().CrossContext();
		}


		/// <summary>
		/// Binds mediators for the flow controller and the main-screen loader, and button and
		/// transition signals shared across contexts. It also binds one command per
		/// screen-to-screen move, such as main screen to Serpe or GP level to Dalravo.
		/// </summary>
		private void FlowControllerBindings()
		{
			mediationBinder.Bind<FlowControllerView>().To<FlowControllerMediator>();
			mediationBinder.Bind<MainScreenSceneLoaderView>().To<MainScreenSceneLoaderMediator>();

			// PlayButtonView dispatches this one after its release animation.
			injectionBinder.Bind<MainScreenPlayButtonTappedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<OptionsPanelSerpeBackButtonPressedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<PlayLevelButtonPressedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<RetryButtonPressedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<SlotMachineAnimationEndedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<GoToNextLevelButtonPressedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<BraretraButtonInGPPressedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<BraretraBackToSerpeButtonPressedDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<BraretraSelfieButtonInPanelPressedDDDSignal>().CrossContext().ToSingleton();

			// Each transition command is bound without Once, so every dispatch runs a fresh
			// command.
			commandBinder.Bind<FromMainScreenToSerpeOperationsSignal>().To<FromMainScreenToSerpeOperationsCommand>();
			commandBinder.Bind<FromSerpeToMainScreenOperationsSignal>().To<FromSerpeToMainScreenOperationsCommand>();
			commandBinder.Bind<FromSerpeToGPLevelOperationsSignal>().To<FromSerpeToGPLevelOperationsCommand>();
			commandBinder.Bind<FromGPLevelToSerpeOperationsSignal>().To<FromGPLevelToSerpeOperationsCommand>();
			commandBinder.Bind<RetrySameLevelSignal>().To<RetrySameLevelCommand>();
			commandBinder.Bind<FromGPToDalravoOperationSignal>().To<FromGPToDalravoOperationCommand>();
			commandBinder.Bind<FromDalravoToSerpeOperationSignal>().To<FromDalravoToSerpeOperationCommand>();
			commandBinder.Bind<FromSerpeToDalravoOperationSignal>().To<FromSerpeToDalravoOperationCommand>();
			commandBinder.Bind<FromMainScreenToGPFirstLevelOperationSignal>().To<FromMainScreenToGPFirstLevelOperationCommand>();
			commandBinder.Bind<ShowLevelProgressOnSerpentoneSignal> ().To<ShowLevelProgressOnSerpentoneCommand> ();

			//level instantiation
			injectionBinder.Bind<InstantiateGPLevelDDDSignal>().CrossContext().ToSingleton();
			// Level loading uses the loader mediator plus the instantiate, destroy and
			// start-visually signals.
			mediationBinder.Bind<GPLevelLoaderView>().To<GPLevelLoaderMediator>();
			injectionBinder.Bind<DestroyCurrentLevelDDDSignal>().CrossContext().ToSingleton();
			injectionBinder.Bind<StartGameplayVisuallyCrossContextSignal>().CrossContext().ToSingleton();

		}

		/// <summary>
		/// Binds the touch input mediators and signals. ToggleTouch4PFastSignal, like the
		/// target-info signal, is both an injected cross-context singleton and a command trigger.
		/// </summary>
		private void TouchBindings()
		{
			mediationBinder.Bind<EventSystemView>().To<EventSystemMediator>();
			mediationBinder.Bind<EasyTouchForTrippyView>().To<EasyTouchForTrippyMediator>();
			injectionBinder.Bind<ToggleTouch4PFastSignal>().CrossContext().ToSingleton();
			commandBinder.Bind<ToggleTouch4PFastSignal>().To<ToggleTouch4PFastCommand>();
			injectionBinder.Bind<ReloadEasyTouchGODDDSignal>().CrossContext().ToSingleton ();

		}

		/// <summary>
		/// Mediates SingleSceneSetterView, grouped as a debugging aid.
		/// </summary>
		private void DebugPurposesBindings()
		{
			mediationBinder.Bind<SingleSceneSetterView>().To<SingleSceneSetterMediator>();
		}

		#endregion //bindings
	}
