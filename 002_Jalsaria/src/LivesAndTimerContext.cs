/*
 * Wires the lives and lives-timer feature on top of UberContext's bindings. Most signals are bound
 * as cross-context singletons, so views and models in other contexts share the same instances.
 * Command bindings turn dispatches into commands and form a loop: the timer running out runs
 * IncreaseLivesCommand, lives becoming full stops the timer, and lives no longer full starts it
 * again.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

public class LivesAndTimerContext : UberContext
{

    public LivesAndTimerContext(MonoBehaviour view) : base(view)
    {
    }

    public LivesAndTimerContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
    {
    }

    protected override void mapBindings()
    {
        base.mapBindings();
        // Once drops this binding after its first firing, so the start command runs a single time
        // for this context.
        commandBinder.Bind<StartSignal>().To<LivesAndTimerStartCommand>().Once();
        this.livesBindings();
        this.timerLivesBindings();
    }

    private void livesBindings() {
        mediationBinder.Bind<LivesManagerHandlerView>().To<LivesManagerHandlerMediator>();

        injectionBinder.Bind<IncreaseLivesDDDSignal>().ToSingleton().CrossContext();
        injectionBinder.Bind<DecreaseLivesDDDSignal>().ToSingleton().CrossContext();
        injectionBinder.Bind<LivesQuantityUpdatedDDDSignal>().ToSingleton().CrossContext();

        injectionBinder.Bind<LivesAreNowFullDdDSignal>().ToSingleton().CrossContext();
        commandBinder.Bind<LivesAreNowFullDdDSignal>().To<StopTimerLivesModelCommand>();

        commandBinder.Bind<LivesAreNOTFullDdDSignal>().To<StartTimerLivesModelCommand>();

        injectionBinder.Bind<LivesAreEmptyDCDSignal>().ToSingleton().CrossContext();
        commandBinder.Bind<LivesAreEmptyDCDSignal>().To<TrackEmptyLivesCommand>();

        injectionBinder.Bind<RefillLivesSignal>().ToSingleton().CrossContext();
        commandBinder.Bind<RefillLivesSignal>().To<RefillLivesCommand>();

        injectionBinder.Bind<LiftLivesPurchasedDDDSignal>().ToSingleton().CrossContext();

        injectionBinder.Bind<UpdateLivesVisualStatePleaseSignal>().ToSingleton().CrossContext();
        commandBinder.Bind<UpdateLivesVisualStatePleaseSignal>().To<UpdateLivesVisualStatePleaseCommand>();
    }

    private void timerLivesBindings()
    {
        // LivesAndTimerStartCommand dispatches this at startup, and TimerAndLivesControllerView
        // dispatches it again after each resume, to rebuild the timer and lives from saved values.
        commandBinder.Bind<TimerAndLivesInitializerSignal>().To<TimerAndLivesInitializerCommand>();

        injectionBinder.Bind<TimerStartedDDDSignal>().ToSingleton().CrossContext();
        injectionBinder.Bind<TimerStoppedDDDSignal>().ToSingleton().CrossContext();
        injectionBinder.Bind<TimerIsOveredDDDSignal>().ToSingleton().CrossContext();
        // This is the feedback edge from the timer: each countdown reaching zero runs
        // IncreaseLivesCommand.
        commandBinder.Bind<TimerIsOveredDDDSignal>().To<IncreaseLivesCommand>();

        injectionBinder.Bind<TimerChangedDDDSignal>().ToSingleton().CrossContext();
    }



}
