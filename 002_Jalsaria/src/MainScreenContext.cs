/*
 * Adds the main screen's bindings on top of AlphaContext's. These are a one-shot start command, a
 * give-up command, and mediators for the touch helpers, stuff, animation starter, panel spawners,
 * coin and diamond counters and Facebook panels.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class MainScreenContext : AlphaContext 
{
	public MainScreenContext(MonoBehaviour view) : base (view)
	{
	}

	public MainScreenContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
	{
	}

	protected override void mapBindings()
	{
		// Base bindings are mapped first, so these add to them.
		base.mapBindings();			


		// Once() unbinds after the first firing, so the start command runs a single time.
		commandBinder.Bind<StartSignal>().To<MainScreenStartCommand>().Once();

		mediationBinder.Bind<MainScreenNumesTouchHelperView>().To<MainScreenNumesTouchHelpeMediator> ();
		mediationBinder.Bind<MainScreenStuffView>().To<MainScreenStuffMediator> ();

		mediationBinder.Bind<MainScreenAnimStarterView>().To<MainScreenAnimStarterMediator> ();

		MainScreenPanelsBindings();	

		FacebookBindings ();

		// Not marked Once, so each PlayerGaveUpSignal dispatch runs a new command.
		commandBinder.Bind<PlayerGaveUpSignal>().To<PlayerGaveUpCommand>();

	}

	private void MainScreenPanelsBindings ()
	{
		mediationBinder.Bind<CommonPanelSpawnerView>().To<CommonPanelSpawnerMediator>();

		mediationBinder.Bind<SpawnStructureMainScreenView>().To<SpawnStructureMainScreenMediator>();
		mediationBinder.Bind<CoinsQuantityView>().To<CoinsQuantityMediator>();
		mediationBinder.Bind<DiamondsQuantityView>().To<DiamondsQuantityMediator>();
	}

	private void FacebookBindings ()
	{
		mediationBinder.Bind<FbButtonShowerMainScreenView>().To<FbButtonShowerMainScreenMediator>();

		mediationBinder.Bind<FbConnectionPanelView>().To<FbConnectionPanelMediator>();
	}


}
