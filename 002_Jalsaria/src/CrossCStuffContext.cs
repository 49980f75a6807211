/*
 * Sets up the dependency-injection wiring for a StrangeIoC context. After the base context's own
 * mappings, it binds interfaces to implementations, signals to shared instances, signals to
 * commands, and views to mediators. Most models and event signals are bound with
 * ToSingleton().CrossContext(), so every context sharing the cross-context injector gets the same
 * instance, and a dispatch in one context reaches listeners in another. Purchasable item types and
 * gift types mostly have no ToSingleton, so each injection builds a fresh object. The private
 * helpers only group bindings by area and take effect solely because mapBindings calls them.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.sequencer.api;
using UnityEngine;

/// <summary>
/// All behaviour lives in the binding map; the constructors only forward their arguments to the
/// base context.
/// </summary>
public class CrossCStuffContext : UberContext
{
	/// <summary>
	/// Leaves the startup flags to the base class default.
	/// </summary>
	public CrossCStuffContext(MonoBehaviour view) : base(view)
	{}

	/// <summary>
	/// Passes the caller's startup flags unchanged, so the caller decides which startup steps run
	/// automatically.
	/// </summary>
	public CrossCStuffContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
	{}

	/// <summary>
	/// StrangeIoC calls this during context startup, before launch, so every binding here exists
	/// before the first signal is dispatched through the context.
	/// </summary>
	protected override void mapBindings()
	{
		// The base mappings run first, so everything below is added on top of what the base
		// context already registered.
		base.mapBindings();
		// Once removes this command binding after its first execution, so a later StartSignal
		// dispatch does not run the start command again.
		commandBinder.Bind<StartSignal>().To<CrossCStuffStartCommand>().Once();
		// A singleton cross-context signal has one shared instance, so a listener added in any
		// context hears a dispatch from any other context.
		injectionBinder.Bind<BoosterQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<BoosterSettedInSceneDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<BoostersRemovedFromSceneDDDSignal>().ToSingleton().CrossContext();
		// The helper calls and inline bindings are interleaved by area; plain injection bindings
		// are resolved on request, so their relative order does not decide which one is injected.
		CurrenciesCrossContextBindgins();
		MagicBallsPlayerQuantityBindings();
		MagicBallsSTITsBindings();
		OtherBoosterPlayerQuantityBindings();
		// A single bijector instance is shared by every context, unlike the per-injection item
		// objects bound in the helpers around this call.
		injectionBinder.Bind<ISTITBijector>().To<STITBijector>().ToSingleton().CrossContext();
		OtherBoostersSTITsBindings();
		BundlesSTITsBindings();
		UnatantumSTITsBindings();
		UpgradableBoostersPlayerStateBindings();
		UpgradesSTITsBindings();
		// The three lives models are separate singletons; injecting ILivesModel and
		// ITimerLivesModel yields two different objects, not one object seen through two
		// interfaces.
		injectionBinder.Bind<ILivesModel>().To<LivesModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<ILiftLivesModel>().To<LiftLivesModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<ITimerLivesModel>().To<TimerLivesModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<ITrippyLevelProgressModel>().To<TrippyLevelProgressModel>().ToSingleton().CrossContext();
		NetworkBindings();
		IAPPBindings();
		injectionBinder.Bind<WaitThisNotParallelDDDSignal>().ToSingleton().CrossContext();
		// Level settings parsing is served by one shared SettingsInGoParser for all contexts.
		injectionBinder.Bind<ILevelSettingsParser>().To<SettingsInGoParser>().ToSingleton().CrossContext();
		injectionBinder.Bind<IGameFlowModel>().To<GameFlowModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<GameSceneChangedDDDSignal>().ToSingleton().CrossContext();
		GameStatsBindings();
		BraretraBindings();
		TogglingStateBindings();
		injectionBinder.Bind<ICurrentLevelInfoModel>().To<CurrentLevelInfoModel>().ToSingleton().CrossContext();
		SoundsBindings();
		TrackingBindings();
		injectionBinder.Bind<AndroidBackButtonPressedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<BraretraViewerExitFromAndroidBackButtonDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<BraretraShooterGoBackDDDSignal>().ToSingleton().CrossContext();
		AchieveSystemBindings();
		MessagesBindings();
		FacebookBindings();
		// Mediation bindings are not cross-context: the mediator is attached only when a
		// TrippyUserDataSyncherView registers with this context.
		mediationBinder.Bind<TrippyUserDataSyncherView>().To<TrippyUserDataSyncherMediator>();
		injectionBinder.Bind<IFbFriendsProgressModel>().To<FbFriendsProgressModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<SyncUserDataNowDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<FbFriendsDataSynchedDDDSignal>().ToSingleton().CrossContext();
		// These command bindings are local to this context, so only signals dispatched within it
		// trigger these commands; the pin's and the reset's signals are shared, as the level-progress
		// god panel, spawned under the UI, dispatches them.
		commandBinder.Bind<UpdateSerpeCauseDataSynchedSignal>().To<UpdateSerpeCauseDataSynchedCommand>();
		// The shared injection binding comes before the command binding so the command binder
		// reuses this cross-context instance instead of creating its own; keep this order when
		// adding similar pairs.
		injectionBinder.Bind<UpdatePinLevelPositionSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<UpdatePinLevelPositionSignal>().To<UpdatePinLevelPositionCommand>();
		injectionBinder.Bind<ResetLevelProgressSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<ResetLevelProgressSignal>().To<ResetLevelProgressCommand>();
		// No injection binding precedes this one, so the signal that triggers the reset command
		// exists only in this context.
		commandBinder.Bind<ResetGameDataSignal>().To<ResetGameDataCommand>();
		// One toggler model instance is shared by every context.
		injectionBinder.Bind<ITrippyComponentsTogglerModel>().To<TrippyComponentsTogglerModel>().ToSingleton().CrossContext();
		TrippyWheelBindings();
		// Pairs with the singleton DoubleGPEarnedCoinsSTIT bound in OtherBoostersSTITsBindings;
		// both are shared across contexts.
		injectionBinder.Bind<DoubleGPEarnedCoinsDDDSignal>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// Groups the coin and diamond wallets, their change signals, the purchase and gift signals,
	/// and the coin and diamond pack item types.
	/// </summary>
	private void CurrenciesCrossContextBindgins()
	{
		injectionBinder.Bind<PurchaseSTITSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<STITPurchasedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<GiftSTITDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<STITGiftedDDDSignal>().ToSingleton().CrossContext();
		// The rewarded-video purchase signal is shared across contexts, while the command it
		// triggers is bound here; that lets other contexts dispatch a purchase that this context
		// executes.
		injectionBinder.Bind<PurchaseSTITWithRewardedVideoSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<PurchaseSTITWithRewardedVideoSignal>().To<PurchaseSTITWithRewardedVideoCommand>();
		injectionBinder.Bind<ICoinsModel>().To<CoinsModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<CoinsQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		// Deposit is reachable from other contexts through this shared signal, but withdraw and
		// not-enough-coins below get no cross-context binding, so only this context can trigger
		// those two commands.
		injectionBinder.Bind<CoinsDepositSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<CoinsDepositSignal>().To<CoinsDepositCommand>();
		commandBinder.Bind<CoinsWithdrawSignal>().To<CoinsWithdrawCommand>();
		commandBinder.Bind<NotEnoughCoinsSignal>().To<NotEnoughCoinsCommand>();
		// The six coin packs have no ToSingleton, so each injection receives a new pack object;
		// they hold no state shared between consumers.
		injectionBinder.Bind<ICoins01PilaSTIT>().To<Coins01PilaSTIT>().CrossContext();
		injectionBinder.Bind<ICoins02PortaMoneteSTIT>().To<Coins02PortaMoneteSTIT>().CrossContext();
		injectionBinder.Bind<ICoins03MalloppoSTIT>().To<Coins03MalloppoSTIT>().CrossContext();
		injectionBinder.Bind<ICoins04ScrignoSTIT>().To<Coins04ScrignoSTIT>().CrossContext();
		injectionBinder.Bind<ICoins05CassaforteSTIT>().To<Coins05CassaforteSTIT>().CrossContext();
		injectionBinder.Bind<ICoins06PiscinaSTIT>().To<Coins06PiscinaSTIT>().CrossContext();
		// The diamonds setup follows the coins pattern: a singleton model, a shared
		// quantity-updated signal, a shared withdraw signal with its command, and a local
		// not-enough command.
		injectionBinder.Bind<IDiamondsModel>().To<DiamondsModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<DiamondsQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<DiamondsWithdrawSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<DiamondsWithdrawSignal>().To<DiamondsWithdrawCommand>();
		commandBinder.Bind<NotEnoughDiamondsSignal>().To<NotEnoughDiamondsCommand>();
		// On each dispatch both initializer commands run, and InParallel starts them without
		// waiting on each other, so neither may rely on the other having finished.
		commandBinder.Bind<InitializeStateOfAllBoostersSignal>().To<InitializerStateOfOtherBoostersCommand>()
		.To<InitializeStateOfMagicBallsCommand>().InParallel();
		// The eight diamond packs, like the coin packs, are built fresh for each injection.
		injectionBinder.Bind<ID0_OneDiamondSTIT>().To<D0_OneDiamondSTIT>().CrossContext();
		injectionBinder.Bind<ID0_5_FiveDiamondsSTIT>().To<D0_5_FiveDiamondsSTIT>().CrossContext();
		injectionBinder.Bind<ID1_PilaOfDiamonodsSTIT>().To<D1_PilaOfDiamonodsSTIT>().CrossContext();
		injectionBinder.Bind<ID2_SatelliteOfDiamondsSTIT>().To<D2_SatelliteOfDiamondsSTIT>().CrossContext();
		injectionBinder.Bind<ID3_UfoOfDiamondsSTIT>().To<D3_UfoOfDiamondsSTIT>().CrossContext();
		injectionBinder.Bind<ID4_CometOfDiamondsSTIT>().To<D4_CometOfDiamondsSTIT>().CrossContext();
		injectionBinder.Bind<ID5_PlanetOfDiamondsSTIT>().To<D5_PlanetOfDiamondsSTIT>().CrossContext();
		injectionBinder.Bind<ID6_GalaxyOfDiamondsSTIT>().To<D6_GalaxyOfDiamondsSTIT>().CrossContext();
	}

	/// <summary>
	/// Every magic ball booster gets a singleton quantity model and a shared signal announcing
	/// quantity changes, so all contexts read and hear the same count.
	/// </summary>
	private void MagicBallsPlayerQuantityBindings()
	{
		injectionBinder.Bind<PleaseUpdateShopControllerDDDSignal>().ToSingleton().CrossContext();
		// Unlike the models around it, this bijector has no ToSingleton, so each injection gets
		// its own instance.
		injectionBinder.Bind<IQuantityUpdatedSignalBijector>().To<QuantityUpdatedSignalBijector>().CrossContext();
		// The shop model is one shared instance for all contexts.
		injectionBinder.Bind<IMTShopModel>().To<MTShopModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<IPaintbrushModel>().To<PaintbrushModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<PaintbrushQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IDiceModel>().To<DiceModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<DiceQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<ISuperPaintbrushModel>().To<SuperPaintbrushModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<SuperPaintbrushQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<ISuperDiceModel>().To<SuperDiceModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<SuperDiceQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IBalloonModel>().To<BalloonModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<BalloonQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IHotAirBalloonModel>().To<HotAirBalloonModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<HotAirBalloonQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IBoomerangModel>().To<BoomerangModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<BoomerangQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IClawModel>().To<ClawModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<ClawQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<ISwapperModel>().To<SwapperModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<SwapperQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// Each magic ball booster has three purchasable tiers, each bound to its own interface and
	/// created fresh per injection.
	/// </summary>
	private void MagicBallsSTITsBindings()
	{
		injectionBinder.Bind<IPaintbrushSTIT_1>().To<PaintbrushStit1>().CrossContext();
		injectionBinder.Bind<IPaintbrushSTIT_2>().To<PaintbrushStit2>().CrossContext();
		injectionBinder.Bind<IPaintbrushSTIT_3>().To<PaintbrushStit3>().CrossContext();
		injectionBinder.Bind<IDiceSTIT_1>().To<DiceStit1>().CrossContext();
		injectionBinder.Bind<IDiceSTIT_2>().To<DiceStit2>().CrossContext();
		injectionBinder.Bind<IDiceSTIT_3>().To<DiceStit3>().CrossContext();
		injectionBinder.Bind<ISuperPaintbrushSTIT_1>().To<SuperPaintbrushStit1>().CrossContext();
		injectionBinder.Bind<ISuperPaintbrushSTIT_2>().To<SuperPaintbrushStit2>().CrossContext();
		injectionBinder.Bind<ISuperPaintbrushSTIT_3>().To<SuperPaintbrushStit3>().CrossContext();
		injectionBinder.Bind<ISuperDiceSTIT_1>().To<SuperDiceStit1>().CrossContext();
		injectionBinder.Bind<ISuperDiceSTIT_2>().To<SuperDiceStit2>().CrossContext();
		injectionBinder.Bind<ISuperDiceSTIT_3>().To<SuperDiceStit3>().CrossContext();
		injectionBinder.Bind<IBalloonSTIT_1>().To<BalloonStit1>().CrossContext();
		injectionBinder.Bind<IBalloonSTIT_2>().To<BalloonStit2>().CrossContext();
		injectionBinder.Bind<IBalloonSTIT_3>().To<BalloonStit3>().CrossContext();
		injectionBinder.Bind<IHotAirBaloonSTIT_1>().To<HotAirBaloonStit1>().CrossContext();
		injectionBinder.Bind<IHotAirBaloonSTIT_2>().To<HotAirBaloonStit2>().CrossContext();
		injectionBinder.Bind<IHotAirBaloonSTIT_3>().To<HotAirBaloonStit3>().CrossContext();
		injectionBinder.Bind<IBoomerangSTIT_1>().To<BoomerangStit1>().CrossContext();
		injectionBinder.Bind<IBoomerangSTIT_2>().To<BoomerangStit2>().CrossContext();
		injectionBinder.Bind<IBoomerangSTIT_3>().To<BoomerangStit3>().CrossContext();
		injectionBinder.Bind<IClawSTIT_1>().To<ClawStit1>().CrossContext();
		injectionBinder.Bind<IClawSTIT_2>().To<ClawStit2>().CrossContext();
		injectionBinder.Bind<IClawSTIT_3>().To<ClawStit3>().CrossContext();
		injectionBinder.Bind<ISwapperSTIT_1>().To<SwapperStit1>().CrossContext();
		injectionBinder.Bind<ISwapperSTIT_2>().To<SwapperStit2>().CrossContext();
		// The class name here differs in casing from its siblings; the binding goes by the type
		// exactly as declared.
		injectionBinder.Bind<ISwapperSTIT_3>().To<SwapperSTIT_3>().CrossContext();
	}

	/// <summary>
	/// These boosters follow the same pattern as the magic balls: a singleton model plus a shared
	/// quantity-updated signal.
	/// </summary>
	private void OtherBoosterPlayerQuantityBindings()
	{
		injectionBinder.Bind<ICestinoUsageBoosterModel>().To<CestinoUsageBoosterModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<CestinoUsageBoosterQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		// The interface and class names are spelled differently; the binding uses the types
		// exactly as declared.
		injectionBinder.Bind<IGuantoUsageBoosterModel>().To<GauntoUsageBoosterModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<GuantoUsageBoosterQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IClearBoardBoosterModel>().To<ClearBoardBoosterModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<ClearBoardBoosterQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IExtraMovesBoosterModel>().To<ExtraMovesBoosterModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<ExtraMovesBoosterQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// Purchasable items for the other boosters; the ones whose purchase must be observed elsewhere
	/// also get a shared purchased signal.
	/// </summary>
	private void OtherBoostersSTITsBindings()
	{
		injectionBinder.Bind<ICestinoUsage05BoosterSTIT>().To<CestinoUsage05BoosterSTIT>().CrossContext();
		injectionBinder.Bind<ICestinoUsate1BoosterStit>().To<CestinoUsate1BoosterStit>().CrossContext();
		injectionBinder.Bind<ICestinoUsate2BoosterStit>().To<CestinoUsate2BoosterStit>().CrossContext();
		injectionBinder.Bind<ICestinoUsate3BoosterStit>().To<CestinoUsate3BoosterStit>().CrossContext();
		injectionBinder.Bind<IGuantoUsage05BoosterSTIT>().To<GuantoUsage05BoosterSTIT>().CrossContext();
		injectionBinder.Bind<IGuantoUsage1BoosterSTIT>().To<GuantoUsage1BoosterSTIT>().CrossContext();
		injectionBinder.Bind<IGuantoUsage2BoosterSTIT>().To<GuantoUsage2BoosterSTIT>().CrossContext();
		injectionBinder.Bind<IGuantoUsage3BoosterSTIT>().To<GuantoUsage3BoosterSTIT>().CrossContext();
		injectionBinder.Bind<IClearBoardImmediateUseSTIT>().To<ClearBoardImmediateUseSTIT>().CrossContext();
		// The purchase item itself is created per injection, but this signal is one shared
		// instance, so any context can react to the purchase.
		injectionBinder.Bind<ClearBoardImmediateUseSTITPurchasedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IClearBoardPlusExtraMovesBoosterSTIT>().To<ClearBoardPlusExtraMovesBoosterSTIT>()
		.CrossContext();
		injectionBinder.Bind<IClearBoardPlusExtraTimeBoosterSTIT>().To<ClearBoardPlusExtraTimeBoosterSTIT>()
		.CrossContext();
		injectionBinder.Bind<IExtraMovesBoosterSTIT>().To<ExtraMovesBoosterSTIT>().CrossContext();
		injectionBinder.Bind<ExtraMovesBoosterSTITPurchasedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IExtraTimeBoosterSTIT>().To<ExtraTimeBoosterStit>().CrossContext();
		injectionBinder.Bind<ExtraTimeBoosterSTITPurchasedDDDSignal>().ToSingleton().CrossContext();
		// This is one of the few item types bound as a singleton, so its state is shared by every
		// consumer across contexts.
		injectionBinder.Bind<IDoubleGPEarnedCoinsSTIT>().To<DoubleGPEarnedCoinsSTIT>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// A single bundle item, created fresh for each injection.
	/// </summary>
	private void BundlesSTITsBindings()
	{
		injectionBinder.Bind<IMagicToolss01BundleSTIT>().To<MagicToolss01BundleStit>().CrossContext();
	}

	/// <summary>
	/// A single one-off item, created fresh for each injection.
	/// </summary>
	private void UnatantumSTITsBindings()
	{
		injectionBinder.Bind<ILiftLivesSTIT>().To<LiftLivesSTIT>().CrossContext();
	}

	/// <summary>
	/// There are three upgrade models, each a singleton with its own shared power-increased signal,
	/// so upgrade levels are the same in every context.
	/// </summary>
	private void UpgradableBoostersPlayerStateBindings()
	{
		injectionBinder.Bind<IParti01LatoUpgradeModel>().To<Parti01LatoUpgradeModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<Parti01LatoLevelPowerIncreasedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IParti02LatoUpgradeModel>().To<Parti02LatoUpgradeModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<Parti02LatoLevelPowerIncreasedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IParti03LatoUpgradeModel>().To<Parti03LatoUpgradeModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<Parti03LatoLevelPowerIncreasedDDDSignal>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// Lives refills and upgrade purchases are bound as per-injection items.
	/// </summary>
	private void UpgradesSTITsBindings()
	{
		injectionBinder.Bind<IRefillLivesBoosterSTIT>().To<RefillLivesBoosterSTIT>().CrossContext();
		injectionBinder.Bind<IIncreaseLivesBoosterSTIT_Video>().To<IncreaseLivesBoosterStitVideo>().CrossContext();
		injectionBinder.Bind<IParti01LatoUpgradeSTIT>().To<Parti01LatoUpgradeSTIT>().CrossContext();
		injectionBinder.Bind<IParti02LatoUpgradeSTIT>().To<Parti02LatoUpgradeSTIT>().CrossContext();
		injectionBinder.Bind<IParti03LatoUpgradeSTIT>().To<Parti03LatoUpgradeSTIT>().CrossContext();
	}

	/// <summary>
	/// Only a mediator mapping, so it applies to views registered with this context.
	/// </summary>
	private void NetworkBindings()
	{
		mediationBinder.Bind<AppInitsWInternetView>().To<AppInitsWInternetMediator>();
	}

	/// <summary>
	/// Covers in-app purchase setup: a local initializer mediator, store request and answer
	/// signals, the purchase command, and diamond deposit.
	/// </summary>
	private void IAPPBindings()
	{
		mediationBinder.Bind<IAPPInitializerView>().To<IAPPInitializerMediator>();
		// The request and answer signals are shared, so a request dispatched from one context can
		// be answered by listeners anywhere.
		injectionBinder.Bind<RequestDataFromStoreDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<AnswerFromStoreReceivedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IIAPPSTITBijector>().To<IAPPSTITBijector>().ToSingleton().CrossContext();
		// Like the other shared signal and command pairs, the injection binding precedes the
		// command binding so the command is triggered by the shared signal instance.
		injectionBinder.Bind<PurchaseIAPPSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<PurchaseIAPPSignal>().To<PurchaseIAPPCommand>();
		injectionBinder.Bind<IAPPPurchaseSucceededDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<IAPPPurchaseFailedDDDSignal>().ToSingleton().CrossContext();
		// Diamond deposit is bound here instead of with the other currency bindings, but, being
		// cross-context, it behaves the same as CoinsDepositSignal.
		injectionBinder.Bind<DiamondsDepositSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<DiamondsDepositSignal>().To<DiamondsDepositCommand>();
	}

	/// <summary>
	/// One played-games counter is shared by every context.
	/// </summary>
	private void GameStatsBindings()
	{
		injectionBinder.Bind<IPlayedGamesCounter>().To<PlayedGamesCounter>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// Binds a shared info model and a shared signal used to disable the selfie webcam.
	/// </summary>
	private void BraretraBindings()
	{
		injectionBinder.Bind<IBraretraInfoModel>().To<BraretraInfoModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<DisableSelfieWebCamDDDSignal>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// A single shared toggle-state signal.
	/// </summary>
	private void TogglingStateBindings()
	{
		injectionBinder.Bind<ToggleStateDDDSignal>().ToSingleton().CrossContext();
	}

	/// <summary>
	/// The sound and background music models and their control signals are shared; the volume-state
	/// changes run commands bound here; the managers are mediated only in this context.
	/// </summary>
	private void SoundsBindings()
	{
		injectionBinder.Bind<ISoundFxModel>().To<SoundFxModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<IBgmModel>().To<BgmModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<PlaySoundFxDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<PlaySoundFxParameterizedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<StopSoundFxDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<PlayBgmDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<StopCurrentBgmDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<ResumeCurrentBgmDDDSignal>().ToSingleton().CrossContext();
		// Each volume-state signal is shared and bound to a command here, so a toggle from any
		// context runs the command in this one.
		injectionBinder.Bind<BgmChangeVolumeActiveStateSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<BgmChangeVolumeActiveStateSignal>().To<BgmChangeVolumeActiveStateCommand>();
		injectionBinder.Bind<SoundFxChangeVolumeActiveStateSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<SoundFxChangeVolumeActiveStateSignal>().To<SoundFxChangeVolumeActiveStateCommand>();
		// These three views get mediators only when registered with this context.
		mediationBinder.Bind<BgmManagerView>().To<BgmManagerMediator>();
		mediationBinder.Bind<SoundFxManagerView>().To<SoundFxManagerMediator>();
		mediationBinder.Bind<SceneSoundBijectorView>().To<SceneSoundBijectorMediator>();
	}

	private void TrackingBindings()
	{
		// This binding has neither ToSingleton nor CrossContext, so only this context can inject
		// ITrackingProvider, and each injection builds a new wrapper.
		injectionBinder.Bind<ITrackingProvider>().To<FlurryTrackingWrapper>();
	}

	/// <summary>
	/// Covers achievements and leaderboards: a local manager mediator, a shared Android data model,
	/// shared event signals, and local commands.
	/// </summary>
	private void AchieveSystemBindings()
	{
		mediationBinder.Bind<AchievementSystemManagerView>().To<AchievementSystemManagerMediator>();
		// The Android achievement data model is one shared instance for all contexts.
		injectionBinder.Bind<IAchievementDataModel_Android>().To<AchievementDataModel_Android>().ToSingleton()
		.CrossContext();
		injectionBinder.Bind<AchieveAchievementDDDSignal>().ToSingleton().CrossContext();
		// These three command signals have no cross-context binding, so only dispatches inside
		// this context run their commands; AchieveAchievementDDDSignal above is a separate shared
		// type.
		commandBinder.Bind<AchieveAchievementSignal>().To<AchieveAchievementCommand>();
		commandBinder.Bind<AchieveAchievement_iOS_Signal>().To<AchieveAchievement_iOS_Command>();
		commandBinder.Bind<AchieveAchievement_Android_Signal>().To<AchieveAchievement_Android_Command>();
		injectionBinder.Bind<Check4AchievementDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<LeaderboardReportScoreDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<UpdateLeaderboardsDDDSignal>().ToSingleton().CrossContext();
		// The leaderboard update command is likewise triggered only from this context.
		commandBinder.Bind<LeaderboardL1UpdateSignal>().To<LeaderboardL1UpdateCommand>();
	}

	/// <summary>
	/// Covers the message center: a singleton store, a shared update signal, and commands that add
	/// or remove messages.
	/// </summary>
	private void MessagesBindings()
	{
		injectionBinder.Bind<IMessageCenter>().To<MessageCenter>().ToSingleton().CrossContext();
		injectionBinder.Bind<MessageCenterUpdatedDDDSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<AddSingleMessageSignal>().To<AddSingleMessageCommand>();
		commandBinder.Bind<AddMessagesSignal>().To<AddMessagesCommand>();
		// Removing a single message is the only message command reachable from other contexts; the
		// add commands and bulk removal stay local.
		injectionBinder.Bind<RemoveSingleMessageSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<RemoveSingleMessageSignal>().To<RemoveSingleMessageCommand>();
		commandBinder.Bind<RemoveMessagesSignal>().To<RemoveMessagesCommand>();
	}

	/// <summary>
	/// The login state signals are shared, and login, logout and asking for lives each pair a
	/// shared signal with a command bound here.
	/// </summary>
	private void FacebookBindings()
	{
		injectionBinder.Bind<FbLoginStartedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<FbLoginSuccessfullDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<FbLoginFailedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<FbLogoutCompletedDDDSignal>().ToSingleton().CrossContext();
		injectionBinder.Bind<FbLoginSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<FbLoginSignal>().To<FbLoginCommand>();
		injectionBinder.Bind<FbLogoutSingnal>().ToSingleton().CrossContext();
		commandBinder.Bind<FbLogoutSingnal>().To<FbLogoutCommand>();
		injectionBinder.Bind<FbAskLivesSignal>().ToSingleton().CrossContext();
		commandBinder.Bind<FbAskLivesSignal>().To<FbAskLivesCommand>();
	}

	/// <summary>
	/// Covers the wheel: a singleton gifts bijector, per-injection gift types, a local spin manager
	/// mediator, a singleton wheel model, and shared signals.
	/// </summary>
	private void TrippyWheelBindings()
	{
		injectionBinder.Bind<IWheelGiftsBijector>().To<WheelGiftsBijector>().ToSingleton().CrossContext();
		// The gift types have no ToSingleton, so each injection creates a new gift object.
		injectionBinder.Bind<IDiceWheelGift>().To<DiceWheelGift>().CrossContext();
		injectionBinder.Bind<IPaintbrushWheelGift>().To<PaintbrushWheelGift>().CrossContext();
		injectionBinder.Bind<IBalloonWheelGift>().To<BalloonWheelGift>().CrossContext();
		injectionBinder.Bind<ISuperDiceWheelGift>().To<SuperDiceWheelGift>().CrossContext();
		injectionBinder.Bind<ISuperPaintbrushWheelGift>().To<SuperPaintbrushWheelGift>().CrossContext();
		injectionBinder.Bind<IHotAirBalloonWheelGift>().To<HotAirBalloonWheelGift>().CrossContext();
		injectionBinder.Bind<ICestinoUsageWheelGift>().To<CestinoUsageWheelGift>().CrossContext();
		injectionBinder.Bind<IGuantoUsageWheelGift>().To<GuantoUsageWheelGift>().CrossContext();
		// The spin manager mediator is attached only to views registered with this context.
		mediationBinder.Bind<TrippyWheelAvailableSpinManagerView>().To<TrippyWheelAvailableSpinManagerMediator>();
		injectionBinder.Bind<ITrippyWheelModel>().To<TrippyWheelModel>().ToSingleton().CrossContext();
		injectionBinder.Bind<TrippyWheelAvailableSpinStateChangedDDDSignal>().ToSingleton().CrossContext();
		// The spin signal is shared but has no command bound here, so it only reaches listeners.
		injectionBinder.Bind<SpinWheelDCDSignal>().ToSingleton().CrossContext();
	}
}
