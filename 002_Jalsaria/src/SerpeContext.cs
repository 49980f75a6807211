/*
 * Strange IoC context for the Serpe screen. mapBindings applies the base bindings first, then
 * wires each feature: views to their mediators, signals to the commands they trigger, and DDD
 * signals as injected singletons. As singletons, every class that injects one of those signals
 * shares the same instance and hears the same dispatches. The features are grouped into private
 * helpers: level pins, panels, Braretra selfies, gifts, the message centre, Facebook and the
 * wheel.
 */
using UnityEngine;
using strange.extensions.context.api;

public class SerpeContext : AlphaContext
{
	
	public SerpeContext(MonoBehaviour contextView):base(contextView)
	{
	}	

	/// <summary>
	/// Lets the caller choose the startup flags passed to the base context.
	/// </summary>
	public SerpeContext(MonoBehaviour view, ContextStartupFlags flags):base(view, flags)
	{
	}

	protected override void mapBindings()
	{
		// Base bindings are mapped before the ones below, so this screen adds its own on top of
		// them.
		base.mapBindings ();

		// The start commands run a single time, then the binding is dropped.
		commandBinder.Bind<StartSignal>().To<SerpeStartCommand>().To<InitializerUpgradesCommand>().Once();

		LevelsAndLineaSerpeBindings ();

		PanelsInSerpeViews ();

		// Each mediation binding makes Strange create the named mediator when a view of that type
		// registers, and inject the view into it.
		mediationBinder.Bind<AllSerpeStuffView>().To<AllSerpeStuffMediator>();
		mediationBinder.Bind<SerpeCanvasView>().To<SerpeCanvasMediator>();
		// HighlightSerpeUISupMediator calls Init on its view when registered, so this binding is
		// what fills the highlight lists.
		mediationBinder.Bind<HighlightSerpeUISupView>().To<HighlightSerpeUISupMediator>();
		mediationBinder.Bind<UnicoOptionPanelView>().To<UnicoOptionPanelMediator>();
		mediationBinder.Bind<UnicoLayerUnderPanelsView>().To<UnicoLayerUnderPanelsMediator>();
		mediationBinder.Bind<BgmDeactivationBarView>().To<BgmDeactivationBarMediator>();
		mediationBinder.Bind<SoundFxDeactivationBarView>().To<SoundFxDeactivationBarMediator>();
		// Commands bound this way run each time their signal is dispatched, and the signal payload
		// can be injected into them by type.
		commandBinder.Bind<InitializeBgmToggleStateSignal>().To<InitializeBgmToggleSateCommand>();
		commandBinder.Bind<InitializeSoundFxToggleStateSignal>().To<InitializeSoundFxToggleStateCommand>();
		mediationBinder.Bind<LivesQuantityView>().To<LivesQuantityMediator>();
		mediationBinder.Bind<VisualTimerView>().To<VisualTimerMediator>();
		mediationBinder.Bind<CoinsQuantityView>().To<CoinsQuantityMediator>();
		mediationBinder.Bind<DiamondsQuantityView>().To<DiamondsQuantityMediator>();
		mediationBinder.Bind<Parti01LatoLevelBarView>().To<Parti01LatoLevelBarMediator>();
		mediationBinder.Bind<Parti01LatoUpgradePriceView>().To<Parti01LatoUpgradePriceMediator>();
		mediationBinder.Bind<Parti02LatoLevelBarView>().To<Parti02LatoLevelBarMediator>();
		mediationBinder.Bind<Parti02LatoUpgradePriceView>().To<Parti02LatoUpgradePriceMediator>();
		mediationBinder.Bind<Parti03LatoLevelBarView>().To<Parti03LatoLevelBarMediator>();
		mediationBinder.Bind<Parti03LatoUpgradePriceView>().To<Parti03LatoUpgradePriceMediator>();
		
		commandBinder.Bind<PlayerGaveUpSignal>().To<PlayerGaveUpCommand>();
		
		// Binds the signals that share a stored selfie and show the locked-selfie panel to their
		// commands.
		BraretraBindings ();

		GiftOnSerpeBindings ();

		PanelShowerAfterRPBindings ();

		MessageCenterBidings ();

		FacebookBindings ();

		TrippyWheelBindings ();
	}
	
	private void LevelsAndLineaSerpeBindings ()
	{
		commandBinder.Bind<PallinoRequestForUpdateSignal> ().To<PallinoRequestForUpdateCommand> ();

		commandBinder.Bind<PallinoButtonPressedSignal> ().To<PallinoButtonPressedCommand> ();

		mediationBinder.Bind<PallinoButtonView> ().To<PallinoButtonMediator> ();

		// CrossContext puts these singletons in the shared injector, so other contexts get the
		// same signal instances and dispatches reach across screens.
		injectionBinder.Bind<SetInitialPinLevelPositionDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<PinMovementFinishedDDDSignal>().ToSingleton().CrossContext();

		mediationBinder.Bind<PinLevelView> ().To<PinLevelMediator> ();
	}

	private void PanelsInSerpeViews ()
	{
		mediationBinder.Bind<CommonPanelSpawnerView> ().To<CommonPanelSpawnerMediator> ();
		
		mediationBinder.Bind<SpawnStructureSerpeView> ().To<SpawnStructureSerpeMediator> ();

		commandBinder.Bind<ShowPrePlayPanelDynamicSignal> ().To<ShowPrePlayPanelDynamicCommand> ();

		commandBinder.Bind<ShowLivesPanelDynamicSignal> ().To<ShowLivesPanelDynamicCommand> ();
		mediationBinder.Bind<LivesPanel_FB_View> ().To<LivesPanel_FB_Mediator> ();
		mediationBinder.Bind<LivesPanelView> ().To<LivesPanelMediator> ();
		mediationBinder.Bind<LiftLivesButtonShowerLogicView> ().To<LiftLivesButtonShowerLogicMediator> ();
		mediationBinder.Bind<IAPPPurchasePanelView> ().To<IAPPPurchasePanelMediator> ();

		commandBinder.Bind<ShowAskForReviewPanelSignal> ().To<ShowAskForReviewPanelCommand> ();
	}

	private void BraretraBindings()
	{
		// Without CrossContext these singletons are shared only inside this context.
		injectionBinder.Bind<EnterInBraretraViewerModeDDDSignal>().ToSingleton();
		injectionBinder.Bind<ExitFromBraretraViewerModeDDDSignal>().ToSingleton();

		mediationBinder.Bind<BraretraViewerSwitcherView> ().To<BraretraViewerSwitcherMediator> ();
		mediationBinder.Bind<BraretraCanvasView> ().To<BraretraCanvasMediator> ();

		// ShareBraretraSelfieCommand dispatches ShareItemsSignal, so both bindings are needed for
		// a share to go through.
		commandBinder.Bind<ShareBraretraSelfieSignal> ().To<ShareBraretraSelfieCommand> ();
		commandBinder.Bind<ShareItemsSignal> ().To<ShareItemsCommand> ();

		mediationBinder.Bind<BraretraPreviewImageView>().To<BraretraPreviewImageMediator>();

		// The signal's int payload becomes the level number injected into the command.
		commandBinder.Bind<ShowDynamicBraretraLockedSelfiePanelSignal>().To<ShowDynamicBraretraLockedSelfiePanelCommand>();

		mediationBinder.Bind<BraretraCollectionPanelView>().To<BraretraCollectionPanelMediator>();
		
	}

	private void GiftOnSerpeBindings()
	{
		mediationBinder.Bind<GiftOnSerpeView> ().To<GiftOnSerpeMediator> ();

		commandBinder.Bind<CollectGiftOnSerpeSignal> ().To<CollectGiftOnSerpeCommand> ();

		injectionBinder.Bind<GiftOnSerpeDeliveredDDDSignal>().ToSingleton();
	}

	private void PanelShowerAfterRPBindings()
	{
		mediationBinder.Bind<PanelShowerAfterRPView>().To<PanelShowerAfterRPMediator>();

		injectionBinder.Bind<PanelShowerAfterRPDDDSignal>().ToSingleton().CrossContext();
	}

	private void MessageCenterBidings()
	{
		commandBinder.Bind<MessagesNotificationPutterSignal>().To<MessagesNotificationPutterCommand>();

		injectionBinder.Bind<MessagesPanelExitFromSceneDDDSignal>().ToSingleton();

		commandBinder.Bind<ShowDynamicMessagesPanelSignal>().To<ShowDynamicMessagesPanelCommand>();
		commandBinder.Bind<FbReceivedLifeMessageTappedSignal>().To<FbReceivedLifeMessageTappedCommand> ();
		commandBinder.Bind<FbRequestedLifeMessageTappedSignal>().To<FbRequestedLifeMessageTappedCommand> ();
	}

	private void FacebookBindings()
	{
		mediationBinder.Bind<FriendScoreFooterView>().To<FriendScoreFooterMediator>();

		mediationBinder.Bind<FbConnectionPanelView>().To<FbConnectionPanelMediator>();

		commandBinder.Bind<ShowFriendsScoreFooterSignal>().To<ShowFriendsScoreFooterCommand>();

		commandBinder.Bind<FbAskFriendsForLivesButtonTappedSignal>().To<FbAskFriendsForLivesButtonTappedCommand>();

		commandBinder.Bind<ShowAskLivesPanelDynamicSignal>().To<ShowAskLivesPanelDynamicCommand>();
	}

	private void TrippyWheelBindings()
	{
		commandBinder.Bind<ShowTrippyWheelDynamicPanelSignal>().To<ShowTrippyWheelDynamicPanelCommand>();
		mediationBinder.Bind<TrippyWheelPanelView>().To<TrippyWheelPanelMediator>();

		commandBinder.Bind<SpinWheelDCDSignal>().To<SpinWheelCommand>();

		injectionBinder.Bind<WheelGiftChoosedDDDSignal>().ToSingleton();
		// InSequence runs the tracking command only after the claim command finishes, and a failed
		// claim stops the sequence.
		commandBinder.Bind<ClaimWheelGiftSignal>().To<ClaimWheelGiftCommand>().To<TrackTrippyWheelGiftCommand>().InSequence();

		commandBinder.Bind<StartTrippyWheelNotifcationUpdaterSignal>().To<TrippyWheelNotificationUpdaterCommand>();

		injectionBinder.Bind<StopTrippyWheelNotifcationUpdaterDDDSignal>().ToSingleton();
	}
	
		
}
