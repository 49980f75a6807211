/*
 * Builds the dependency graph for a gameplay level using StrangeIoC, layered on top of whatever
 * AlphaContext maps first. mapBindings calls base.mapBindings, registers the start sequence and
 * level settings, then calls one private helper per feature area. Some helpers call further
 * helpers: the board helper runs the energy-bar and boss helpers, and the target-checker helper
 * runs five more. Every helper writes to one of three binders. The injection binder maps
 * interfaces, models and signals to types, often as singletons shared by everything in the
 * context. The mediation binder pairs view components with mediators, and the command binder ties
 * signals to commands that run on dispatch. Nothing is built here: objects appear later, on first
 * injection, on view registration or on signal dispatch.
 */
using GamePushing;
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;

/// <summary>
/// AlphaContext is the base; its own bindings are registered before this class's, because
/// mapBindings calls base.mapBindings first.
/// </summary>
public class BaseLevelContext : AlphaContext {
    /// <summary>
    /// Passes the scene object that hosts the context straight to AlphaContext with no startup
    /// flags, so the base constructor's default startup applies.
    /// </summary>
    public BaseLevelContext(MonoBehaviour contextView)
        : base(contextView)
    { }

    /// <summary>
    /// Same as the single-argument constructor, but forwards StrangeIoC ContextStartupFlags. These
    /// let a caller delay binding or launch instead of having both run automatically on
    /// construction.
    /// </summary>
    public BaseLevelContext (MonoBehaviour view, ContextStartupFlags flags) : 
        base(view, flags)
    {}

    /// <summary>
    /// StrangeIoC calls this during context startup. The helpers below only record mappings, so no
    /// view, model or command exists yet. A key bound here resolves only when something asks for
    /// it.
    /// </summary>
    protected override void mapBindings() {
        // Runs first so that everything AlphaContext maps is present before the level-specific
        // mappings are added.
        base.mapBindings ();

        // ----- Start In Out Bindings
        injectionBinder.Bind <StartSignal>().ToSingleton();

        // When a GPStartSignalView registers with this context, a GPStartSignalMediator is created
        // on the same GameObject and injected.
        mediationBinder.Bind<GPStartSignalView>().To<GPStartSignalMediator>();
        // InSequence makes InitializeGPInLogicAndShadowVisualCommand start only after
        // ParseLevelSettingsCommand has finished, or after it is released if it retains itself.
        // Without it, both would start on the same dispatch, and the second could run before the
        // first completes.
        commandBinder.Bind<GPStartSignalCCCSignal>()
                    .To<ParseLevelSettingsCommand>()
                    .To<InitializeGPInLogicAndShadowVisualCommand>()
                    .InSequence();
        // ----- END Start In Out Bindings

        injectionBinder.Bind<ILevelSettings>().To<LevelSettingsBase>().ToSingleton();

        // Pairs the level-passed panel view with its mediator. The panel is created dynamically
        // through ShowLevelPassedPanelDynamicSignal, bound in PanelsInGameplayBindings.
        mediationBinder.Bind<LevelPassedPanelView>().To<LevelPassedPanelMediator>();

        // Board bindings also call energyBarsBindings and BossBindings, so those areas are
        // registered here, not as separate calls from mapBindings.
        BoardBindings();

        // Cestino and Guanto views, models and use commands. The collisions of numes and MTs with
        // them are bound later, in NumesBindings and MagicBallsBindings.
        GuantoAndCestinoBindings();

        // Element, magic-tool and nume generators, together with the MT spawn, usefulness and
        // allow rules they consult.
        GeneratorsBindings();
                
        // Trip detection on sides and the consequence commands that follow a detected trip.
        TrisLogicBindings();

        // Moves, score and star state, with the signals that report their changes.
        Moves_Score_StarsBindings();
                
        NumesBindings();
        
        MagicBallsBindings();

        VisualAnimationGameplayBinding();

        BoosterUsageBindings();

        // Registers the checkers and consequence commands for board full, moves run out, time run
        // out, goal achieved, giving up and level failed.
        GameEventsBindings();

        CharactersBindings();

        NumesInCageBindings();

        FinalCombosStuffsBindings();

        CNTNumberChangerBindings();

        // Registers the target models and checkers; this helper itself calls five more helpers,
        // one per target family.
        TargetCheckersBindings();

        PanelsInGameplayBindings();

        DynamicSceneLoadingBindings();

        // Turn flow and trip running, including the GoOnWithTheGameSignal sequence and the
        // obstacle update signals.
        IntraGameFlowBindings ();

        GameplayBindings ();

        GP_SceneManagerBindings ();

        UsoBoostersInGameplayBindings ();

        EconomyInGPBindings ();

        OptionsPanelBindings ();

        TrippyWordsBindings ();

        TutorialBindings ();

        ServiceBindings ();

        DalravoBindings();

        PondsBindings ();

        EarnsInGP ();

        AFKPlayerBindings ();

        // Analytics commands. This helper also gives MultiplierFactorChangedDCDSignal, made a
        // singleton in BoardBindings, a command to run.
        AnalyticsBindings ();

        FastBoxingBindings ();

        // Last helper call; since every call only records bindings, the order of these calls does
        // not change which objects are created.
        VideoNotificationBindings ();
    }

    /// <summary>
    /// Board views, the shared board matrices, box and multiplier signals, board population and the
    /// initial multiplier state. It ends by calling energyBarsBindings and BossBindings.
    /// </summary>
    void BoardBindings() {
        // Gate and side views sit beside the board view. Each gets its own mediator instance per
        // registered view component, while the models they inject are shared singletons.
        mediationBinder.Bind<BoardView>().To<BoardMediator>();
        mediationBinder.Bind<GateView>().To<GateMediator>();
        mediationBinder.Bind<SideView>().To<SideMediator>();

        mediationBinder.Bind<MultiplierView>().To<MultiplierMediator>();
        mediationBinder.Bind<MultiplierBView>().To<MultiplierBMediator>();
        mediationBinder.Bind<MultiplierStarsEffectView>().To<MultiplierStarsEffectMediator>();

        mediationBinder.Bind<BoxView>().To<BoxMediator>();

        // Box filled and unfilled signals are singletons, so a dispatch from any injector reaches
        // every listener added to that one instance.
        injectionBinder.Bind<BoxFilledDDDSignal>().ToSingleton();
        injectionBinder.Bind<BoxUnFilledDDDSignal>().ToSingleton();

        // Each matrix model is a singleton: every command and mediator that injects one of these
        // interfaces reads and writes the same board state for the whole context.
        injectionBinder.Bind<IMatrixBase>().To<MatrixBase>().ToSingleton();
        injectionBinder.Bind<IMatrixBoxes>().To<MatrixBoxes>().ToSingleton();
        injectionBinder.Bind<IMatrixNumes>().To<MatrixNumes>().ToSingleton();

        // The multiplier and freeze matrices are shared singletons too. Boss simulation uses
        // separate simulation matrices, bound in bossOffensiveBindings.
        injectionBinder.Bind<IMatrixMultiplier>().To<MatrixMultiplier>().ToSingleton();

        injectionBinder.Bind<IMatrixFreeze>().To<MatrixFreeze>().ToSingleton();
        injectionBinder.Bind<IGateModel>().To<GateModel>().ToSingleton();

        injectionBinder.Bind<MultiplierColorChangedDDDSignal>().ToSingleton();
        // This signal is a singleton here, and AnalyticsBindings binds the same type to
        // TrackMaxMultiplierReachedCommand. A dispatch on the shared instance therefore also runs
        // that command.
        injectionBinder.Bind<MultiplierFactorChangedDCDSignal>().ToSingleton();
        injectionBinder.Bind<MultiplierResettedDDDSignal>().ToSingleton();

        // ------- REMOVER Signals =====
        commandBinder.Bind<DestroyElementInGateSignal>().To<DestroyElementInGateCommand>();

        // A singleton, so the board and any draggable element share one reset signal.
        injectionBinder.Bind<ResetBoardDragStateDDDSignal>().ToSingleton();

        energyBarsBindings ();

        BossBindings ();

        // Populating the board and setting the initial multiplier state are commands. They run
        // only when their signals are dispatched by other code.
        commandBinder.Bind<PopulateBoardSignal> ().To<PopulateBoardCommand> ();
        commandBinder.Bind<SetInizialMultipleirStateSignal>().To<SetInitialMultiplierStateCommand>();
    }

    /// <summary>
    /// Registers two parallel sets of bindings, one for the color energy bar and one for the number
    /// energy bar. Each set has a singleton model, a view-mediator pair, state signals and a
    /// controller command.
    /// </summary>
    void energyBarsBindings() {
        injectionBinder.Bind<IEnergyBarSettingsManager>().To<EnergyBarSettingsManager>().ToSingleton();

        mediationBinder.Bind<EnergyBarsUIcontrollerView>().To<EnergyBarsUIcontrollerMediator>();

        // The singleton ColorEnergyBar model is the one state that ColorEnergyBarMediator and
        // ColorEnergyBarControllerCommand share.
        injectionBinder.Bind<IColorEnergyBar>().To<ColorEnergyBar>().ToSingleton();
        mediationBinder.Bind<ColorEnergyBarView>().To<ColorEnergyBarMediator>();
        injectionBinder.Bind<ColorEnergyBarUpdatedDDDSignal>().ToSingleton();
        injectionBinder.Bind<ColorEnergyBarPowerActivatedDDDSignal>().ToSingleton();
        injectionBinder.Bind<ColorEnergyBarPowerDeactivatedDDDSignal>().ToSingleton();
        // Dispatching ActiveColorEnergyBarControllerSignal builds a fresh
        // ColorEnergyBarControllerCommand; any state it needs beyond the signal's arguments must
        // come from injected singletons.
        commandBinder.Bind<ActiveColorEnergyBarControllerSignal>().To<ColorEnergyBarControllerCommand>();
        injectionBinder.Bind<ColorEnergyBarFulledDDDSignal>().ToSingleton();
        injectionBinder.Bind<ColorEnergyBarEmptyDDDSignal>().ToSingleton();
        injectionBinder.Bind<ColorEnergyBarMediatorRemovedDDDSignal>().ToSingleton();
        injectionBinder.Bind<ColorEnergyBarOnLevelAlivedDDDSignal>().ToSingleton();

        // Number-bar counterpart of the color-bar block above, with the same pattern of model,
        // mediator, signals and controller command.
        injectionBinder.Bind<INumberEnergyBar>().To<NumberEnergyBar>().ToSingleton();
        mediationBinder.Bind<NumberEnergyBarView>().To<NumberEnergyBarMediator>();
        injectionBinder.Bind<NumberEnergyBarUpdatedDDDSignal>().ToSingleton();
        injectionBinder.Bind<NumberEnergyBarPowerActivatedDDDSignal>().ToSingleton();
        injectionBinder.Bind<NumberEnergyBarPowerDeactivatedDDDSignal>().ToSingleton();
        commandBinder.Bind<ActiveNumberEnergyBarControllerSignal>().To<NumberEnergyBarControllerCommand>();
        injectionBinder.Bind<NumberEnergyBarFulledDDDSignal>().ToSingleton();
        injectionBinder.Bind<NumberEnergyBarEmptyDDDSignal>().ToSingleton();
        injectionBinder.Bind<NumberEnergyBarMediatorRemovedDDDSignal>().ToSingleton();
        injectionBinder.Bind<NumberEnergyBarOnLevelAlivedDDDSignal>().ToSingleton();
    }

    /// <summary>
    /// Registers boss life first, then boss offensive, then the attack animation, feedback and
    /// particle views along with the signals they share.
    /// </summary>
    void BossBindings() {
        bossLifeBindings ();
        bossOffensiveBindings ();

        // ---- Graphic-For-Boss Bindings
        mediationBinder.Bind<AttackToBossAnimationManagerView>().To<AttackToBossAnimationManagerMediator>();
        mediationBinder.Bind<AttackToBossFeedbackHandlerView>().To<AttackToBossFeedbackHandlerMediator>();
        // These attack and hit signals are singletons, so the animation manager, the feedback
        // handler and whoever triggers an attack all talk through the same instances.
        injectionBinder.Bind<BossHittedDDDSignal>().ToSingleton();
        injectionBinder.Bind<BossTakingDamageInThisPositionDDDSignal>().ToSingleton();
        injectionBinder.Bind<AttackToBossEndedDDDSignal>().ToSingleton();
        injectionBinder.Bind<AttackToBossEndedWithoutInflictDamageDDDSignal>().ToSingleton();
        injectionBinder.Bind<BossIsTakingLastAttackButItIsDiedDDDSignal>().ToSingleton();
        injectionBinder.Bind<AttackToBossAnimationStartedWithDamageDDDSignal>().ToSingleton();

        mediationBinder.Bind<AttackToBossParticleSystemManagerView>().To<AttackToBossParticleSystemManagerMediator>();
    }

    /// <summary>
    /// The logical boss life and its graphic counterpart are two separate singletons, with a signal
    /// for percentage changes and one to run the attack animation.
    /// </summary>
    void bossLifeBindings() {
        injectionBinder.Bind<IBossLifeModel>().To<BossLifeModel>().ToSingleton();
        injectionBinder.Bind<IGraphicBossLifeModel>().To<GraphicBossLifeModel>().ToSingleton();
        injectionBinder.Bind<BossLifePercentageChangedDDDSignal>().ToSingleton();
        injectionBinder.Bind<ExecuteAttackToBossAnimationDDDSignal>().ToSingleton();

        // Refilling life, initializing the graphic life bar and attacking the boss are separate
        // commands, each created anew for every dispatch of its signal.
        commandBinder.Bind<RefillBossLifeSignal>().To<RefillBossLifeCommand>();
        commandBinder.Bind<InitializeGraphicBossLifeSignal>().To<InitializeGraphicBossLifeCommand>();
        commandBinder.Bind<AttackTheBossSignal>().To<AttackTheBossCommand>();

        // ---- GRAPHIC-FOR-BOSS BINDINGS ----
        mediationBinder.Bind<BossBarLifeView>().To<BossBarLifeMediator>();
        mediationBinder.Bind<BossLifeStepAdvisorLogicView>().To<BossLifeStepAdvisorLogicMediator>();
    }

    /// <summary>
    /// Offensive views for the generic and the Foxy boss, boss power rules, a simulation mode with
    /// its own matrices, the camera shaker and the Foxy boss scene signals.
    /// </summary>
    void bossOffensiveBindings() {
        mediationBinder.Bind<BossOffensiveView>().To<BossOffensiveMediator>();
        mediationBinder.Bind<FoxyBossOffensiveView>().To<FoxyBossOffensiveMediator>();

        injectionBinder.Bind<ThrowOffensiveDDDSignal>().ToSingleton();
        injectionBinder.Bind<BossAttackInGraphicNowDDDSignal>().ToSingleton();
        commandBinder.Bind<TheBossWantsShootSignal>().To<TheBossWantsShootCommand>();

        injectionBinder.Bind<PowersContainerDestroyedDDDSignal>().ToSingleton();

        mediationBinder.Bind<BossPowersView>().To<BossPowersMediator>();

        // Start and stop simulation are separate commands, and nothing here forces them to
        // alternate; the simulation matrices they use are bound just below.
        commandBinder.Bind<StartSimulationModeSignal>().To<StartSimulationModeCommand>();
        commandBinder.Bind<StopSimulationModeSignal>().To<StopSimulationModeCommand>();

        // Simulation matrices are singletons distinct from IMatrixNumes, IMatrixFreeze and
        // IMatrixBoxes. Work done through them does not change the main board models.
        injectionBinder.Bind<IMatrixNumesSimulation>().To<MatrixNumesSimulation>().ToSingleton();
        injectionBinder.Bind<IMatrixFreezeSimulation>().To<MatrixFreezeSimulation>().ToSingleton();
        injectionBinder.Bind<IMatrixBoxesSimulation>().To<MatrixBoxesSimulation>().ToSingleton();

        // No ToSingleton here, so each injection of IBossPowerRuleBijector receives a new
        // BossPowerRuleBijector. By contrast, the boss power rule objects it may inject are
        // singletons.
        injectionBinder.Bind<IBossPowerRuleBijector>().To<BossPowerRuleBijector>();

        // One singleton per boss power rule: freeze one nume, freeze side, balloon, paintbrush and
        // dice.
        injectionBinder.Bind<IFreezeOneNumeBossPowerRule>().To<FreezeOneNumeBossPowerRule>().ToSingleton();
        injectionBinder.Bind<IFreezeSideBossPowerRule>().To<FreezeSideBossPowerRule>().ToSingleton();
        injectionBinder.Bind<IBalloonBossPowerRule>().To<BalloonBossPowerRule>().ToSingleton();
        injectionBinder.Bind<IPaintbrushBossPowerRule>().To<PaintbrushBossPowerRule>().ToSingleton();
        injectionBinder.Bind<IDiceBossPowerRule>().To<DiceBossPowerRule>().ToSingleton();

        injectionBinder.Bind<BossHasFinishedAttackDDDSignal>().ToSingleton();
        injectionBinder.Bind<BossWantsToAttackDDDSignal>().ToSingleton();
        injectionBinder.Bind<BossPowerThrownedDDDSignal>().ToSingleton();

        /// screen shaker
        mediationBinder.Bind<CameraShakerView>().To<CameraShakerMediator>();
        // CameraShakerMediator and any code that shakes the camera meet on this one
        // ShakeCameraDDDSignal instance.
        injectionBinder.Bind<ShakeCameraDDDSignal>().ToSingleton();

        // ----- Foxy boss: ----
        injectionBinder.Bind<SetFoxyBossInSceneDDDSignal>().ToSingleton();
        injectionBinder.Bind<FoxyBossInSceneSettedDDDSignal>().ToSingleton();

        injectionBinder.Bind<FoxyBossAttackInGraphicNowDDDSignal>().ToSingleton();
        injectionBinder.Bind<FoxyBossHasFinishedAttackInGraphicsNowDDDSignal>().ToSingleton();

        mediationBinder.Bind<FoxyBossPutterView>().To<FoxyBossPutterMediator>();
        mediationBinder.Bind<FoxyBossAttackManagerView>().To<FoxyBossAttackManagerMediator>();
    }

    /// <summary>
    /// Registers the Cestino bindings, then the Guanto bindings, then one initialize command for
    /// each of the two boosters.
    /// </summary>
    void GuantoAndCestinoBindings() {
        // -------- CESTINO --------
        mediationBinder.Bind<CestinoManagerView>().To<CestinoManagerMediator>();
        mediationBinder.Bind<ShowBuyCestinoPanelView>().To<ShowBuyCestinoPanelMediator>();
        // Each UseCestinoPowerSignal dispatch builds a new UseCestinoPowerCommand.
        commandBinder.Bind<UseCestinoPowerSignal>().To<UseCestinoPowerCommand>();
        injectionBinder.Bind<CestinoUsedDDDSignal>().ToSingleton();
        // The collision signal for the invisible buy button is shared by the view side and the
        // ShowBuyCestinoPanel mediator through this singleton.
        injectionBinder.Bind<ElementCollidedWithCestinoInvisibleBuyButtonDDDSignal>().ToSingleton();


        // -------- GUANTO --------
        mediationBinder.Bind<GuantoManagerView>().To<GuantoManagerMediator>();
        mediationBinder.Bind<ShowBuyGuantoPanelView>().To<ShowBuyGuantoPanelMediator>();
        // GuantoModel is a singleton, so what the Guanto mediators and commands store in it
        // persists for the life of the context.
        injectionBinder.Bind<IGuantoModel>().To<GuantoModel>().ToSingleton();
        // The signal is bound to AnElementFromGuantedWasUsedCommand, the type name as declared.
        commandBinder.Bind<AnElementFromGuantoWasUsedSignal>().To<AnElementFromGuantedWasUsedCommand>();
        injectionBinder.Bind<AnElementIsBeingGuantedDDDSignal>().ToSingleton();
        injectionBinder.Bind<ElementCollidedWithGuantoInvisibleBuyButtonDDDSignal>().ToSingleton();

        // -------- ----- --------
        commandBinder.Bind<InitializeCestinoBoosterGPSignal>().To<InitializeCestinoBoosterGPCommand>();
        commandBinder.Bind<InitializeGuantoBoosterGPSignal>().To<InitializeGuantoBoosterGPCommand>();
    }

    /// <summary>
    /// Element generators by moves, by rate and by list, the magic tool generator, the nume, color
    /// and numba generators, the NG modifier commands, the trip models, MT spawn and usefulness
    /// rules, the MT allower and the generator triggers.
    /// </summary>
    void GeneratorsBindings() {
        // Each GenerateNextElementSignal dispatch creates a GenerateNextElementCommand that uses
        // the generator singletons bound below.
        commandBinder.Bind<GenerateNextElementSignal>().To<GenerateNextElementCommand>();

        injectionBinder.Bind<IGPElementsGeneratorSettingsManager>().To<GPElementsGeneratorSettingsManager>().ToSingleton();

        // Three generator strategies are bound as separate singletons, each keeping its own state
        // across the level.
        injectionBinder.Bind<IGPElementsGeneratorByMoves>().To<GPElementsGeneratorByMoves>().ToSingleton();
        injectionBinder.Bind<IGPElementsGeneratorByRate>().To<GPElementsGeneratorByRate>().ToSingleton();
        injectionBinder.Bind<IGPElementGeneratorByList>().To<GPElementGeneratorByList>().ToSingleton();

        // ---- Magic Tools Generator -------
        injectionBinder.Bind<IMagicToolsSettingsManager>().To<MagicToolsSettingsManager>().ToSingleton();
        injectionBinder.Bind<IMagicToolsGenerator>().To<MagicToolsGenerator>().ToSingleton();

        // The signal is both a singleton and a command key. Code that injects
        // MagicToolGeneratedDCDSignal and dispatches it runs MagicToolGeneratedCommand, and any
        // listeners added to that same instance are notified as well.
        injectionBinder.Bind<MagicToolGeneratedDCDSignal> ().ToSingleton();
        commandBinder.Bind<MagicToolGeneratedDCDSignal> ().To<MagicToolGeneratedCommand> ();

        // -------- NEXT NUME ----------
        injectionBinder.Bind<INumeGenerator>().To<NumeGenerator>();

        // Same pattern as the magic tool signal: one shared instance that also triggers
        // NextNumeGeneratedCommand on dispatch.
        injectionBinder.Bind<NextNumeGeneratedDCDSignal> ().ToSingleton();
        commandBinder.Bind<NextNumeGeneratedDCDSignal>().To<NextNumeGeneratedCommand>();

        // ---- Next Color ----
        injectionBinder.Bind<IColorGenerator>().To<ColorGenerator>().ToSingleton();

        // ---- Next Numba ----
        injectionBinder.Bind<INumbaGenerator>().To<NumbaGenerator>().ToSingleton();

        // ---- Numes on board trigger ---------
        commandBinder.Bind<ModifyNGCauseofNumberTrisSignal>().To<ModifyNGCauseofNumberTrisCommand>();
        commandBinder.Bind<ModifyNGCauseofCNTSignal>().To<ModifyNGCauseofCNTCommand>();
        commandBinder.Bind<ModifyNGAfterJumpAnimSignal>().To<ModifyNGAfterJumpAnimCommand>();
        commandBinder.Bind<ModifyNGCauseofEBNWasActivatedSignal>().To<ModifyNGCauseofEBNumberWasActivatedCommand>();
        commandBinder.Bind<ModifyNGCauseofEBNWasDeactivatedSignal>().To<ModifyNGCauseofEBNWasDeactivatedCommand>();

        // GNT, CNT, number-trip and max-number-trip models are singletons read and written by the
        // commands above.
        injectionBinder.Bind<IGNTModel> ().To<GNTModel> ().ToSingleton ();
        injectionBinder.Bind<ICNTModel> ().To<CNTModel> ().ToSingleton ();
        injectionBinder.Bind<INumberTripModel> ().To<NumberTripModel>().ToSingleton();
        injectionBinder.Bind<IMaxNumberTripReached>().To<MaxNumberTripReached>().ToSingleton();

        // MT SPAWN RULES -----------
        injectionBinder.Bind<IMTSpawnRulesBijector> ().To<MTSpawnRulesBijector> ().ToSingleton ();
        injectionBinder.Bind<ISpawnRulesUtils> ().To<SpawnRulesUtils> ().ToSingleton ();

        injectionBinder.Bind<IPaintbrushSpawnRule> ().To<PaintbrushSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<IDiceSpawnRule> ().To<DiceSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<IBalloonSpawnRule> ().To<BalloonSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<IHotAirBalloonSpawnRule> ().To<HotAirBalloonSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<IFreezeOneNumeSpawnRule> ().To<FreezeOneNumeSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<IFreezeSideSpawnRule> ().To<FreezeSideSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<IClawSpawnRule> ().To<ClawSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<IBoomerangSpawnRule> ().To<BoomerangSpawnRule> ().ToSingleton ();
        injectionBinder.Bind<ISuperPaintbrushSpawnRule>().To<SuperPaintbrushSpawnRule>().ToSingleton();
        injectionBinder.Bind<ISuperDiceSpawnRule>().To<SuperDiceSpawnRule>().ToSingleton();
        injectionBinder.Bind<ISwapperSpawnRule> ().To<SwapperSpawnRule> ().ToSingleton ();

        // MT USEFULNESS RULES -----------
        injectionBinder.Bind<IMTUsefulnessRulesBijector> ().To<MTUsefulnessRulesBijector> ().ToSingleton ();

        // MatrixUtils is a singleton; any rule that injects IMatrixUtils shares the one instance.
        injectionBinder.Bind<IMatrixUtils> ().To<MatrixUtils> ().ToSingleton ();

        injectionBinder.Bind<IPaintbrushUsefulnessRule> ().To<PaintbrushUsefulnessRule> ().ToSingleton ();
        injectionBinder.Bind<IDiceUsefulnessRule> ().To<DiceUsefulnessRule> ().ToSingleton ();
        injectionBinder.Bind<ISuperPaintbrushUsefulnessRule>().To<SuperPaintbrushUsefulnessRule>().ToSingleton();
        injectionBinder.Bind<ISuperDiceUsefulnessRule>().To<SuperDiceUsefulnessRule>().ToSingleton();
        injectionBinder.Bind<IBalloonUsefulnessRule> ().To<BalloonUsefulnessRule> ().ToSingleton ();
        injectionBinder.Bind<IHotAirBalloonUsefulnessRule> ().To<HotAirBalloonUsefulnessRule> ().ToSingleton ();
        injectionBinder.Bind<IBoomerangUsefulnessRule> ().To<BoomerangUsefulnessRule>().ToSingleton ();
        injectionBinder.Bind<IClawUsefulnessRule> ().To<ClawUsefulnessRule> ().ToSingleton ();
        injectionBinder.Bind<ISwapperUsefulnessRule> ().To<SwapperUsefulnessRule> ().ToSingleton ();
        injectionBinder.Bind<IFreezeOneNumeUsefulnessRule> ().To<FreezeOneNumeUsefulnessRule> ().ToSingleton ();
        injectionBinder.Bind<IFreezeSideUsefulnessRule> ().To<FreezeSideUsefulnessRule> ().ToSingleton ();

        // -------- MT Allower -------------------
        injectionBinder.Bind<IMTsAllower> ().To<MTsAllower>().ToSingleton ();
        injectionBinder.Bind<DeAllowMTsForTheseMovesDCDSignal>().ToSingleton();
        commandBinder.Bind<DeAllowMTsForTheseMovesDCDSignal>().To<DeAllowMTsForTheseMovesCommand>();
        commandBinder.Bind<ActiveMTsAllowerWatchDogSignal>().To<MTsAllowerWatchDogCommand>();

        //-------- Generators Trigger --------------
        injectionBinder.Bind<IGeneratorTriggersManager>().To<GeneratorTriggersManager>().ToSingleton();
        injectionBinder.Bind<IGeneratorTriggersBijector>().To<GeneratorTriggersBijector>().ToSingleton();
        commandBinder.Bind<SetGeneratorTriggersSignal>().To<SetGeneratorTriggersCommand>();
        injectionBinder.Bind<INumesOnBoardTrigger>().To<NumesOnBoardTrigger>().ToSingleton();
    }

    /// <summary>
    /// Registers the trip-running command, the side check, the consequence commands and the
    /// singleton signals that report whether a trip happened.
    /// </summary>
    void TrisLogicBindings() {
        commandBinder.Bind<RunTripsOnBoardSignal>().To<RunTripsOnBoardCommand>();
        // Two commands without InSequence: each dispatch starts ColorTripCheckerCommand and then
        // NumberTripCheckerCommand in binding order, and the second does not wait for the first to
        // be released.
        commandBinder.Bind<CheckTripOnSideSignal>().To<ColorTripCheckerCommand>()
                                                   .To<NumberTripCheckerCommand>();

        // These trip-happened signals are singletons, so the checker commands and their listeners
        // share them.
        injectionBinder.Bind<ColorTripHappenedSignal>().ToSingleton();
        injectionBinder.Bind<NumberTripHappenedSignal>().ToSingleton();

        // Generic, color, number and CNT consequence commands are independent bindings; which one
        // runs depends on which signal the caller dispatches.
        commandBinder.Bind<GenericTripConseqsSignal>().To <GenericTripConsequencesCommand>();
        commandBinder.Bind<GenericColorTripConseqsSignal>().To <GenericColorTripConseqsCommand>();
        commandBinder.Bind<GenericNumberTripConseqsSignal>().To <GenericNumberTripConseqsCommand>();
        commandBinder.Bind<ColorTripConseqsSignal>().To<ColorTripConseqsCommand>();
        commandBinder.Bind<NumberTripConseqsSignal>().To<NumberTripConseqsCommand>();
        commandBinder.Bind<CNTConseqsSignal>().To<CNTConseqsCommand>();

        // NoTrisHappened and ATrisHappened are shared singletons; the private counterparts are
        // bound in IntraGameFlowBindings.
        injectionBinder.Bind<NoTrisHappenedDDDSignal>().ToSingleton();
        injectionBinder.Bind<ATrisHappenedDDDSignal>().ToSingleton();

    }

    /// <summary>
    /// Moves counter, score counter and star state are singletons shown by three view-mediator
    /// pairs, with signals for moves, score and each star threshold.
    /// </summary>
    void Moves_Score_StarsBindings() {
        //Moves and Score Model&View

        mediationBinder.Bind<MovesVisualCounterView>().To<MovesVisualCounterMediator>();
        mediationBinder.Bind<ScoreView>().To<ScoreMediator>();
        mediationBinder.Bind<BarraStellineView>().To<BarraStellineMediator>();
        injectionBinder.Bind<IMovesCounterModel>().To<MovesCounterModel>().ToSingleton();
        injectionBinder.Bind<IScoreCounter>().To<ScoreCounter>().ToSingleton();
        injectionBinder.Bind<IStarsState>().To<StarsState>().ToSingleton();
        injectionBinder.Bind<SetGPMovesModeInSceneDDDSignal>().ToSingleton();

        // Once removes this binding after its first dispatch, so
        // ShadowSetInitialAvailableMovesCommand runs at most one time per context; later
        // dispatches of the signal run no command.
        commandBinder.Bind<ShadowSetInitialAvailableMovesSignal>().To<ShadowSetInitialAvailableMovesCommand>().Once();
        // This command runs on every dispatch, unlike the Once binding above.
        commandBinder.Bind<IncreaseLordeMovesMaybeDecreaseAvailableMovesSignal>().To<IncreaseLordeMovesMaybeDecreaseAvailableMovesCommand>();
        injectionBinder.Bind<LordePlayedMovesIncreasedDDDSignal>().ToSingleton();
        injectionBinder.Bind<AvailableMovesForPlayerDecreasedDDDSignal>().ToSingleton();
        injectionBinder.Bind<AvailableMovesForPlayerUpdatedDDDSignal>().ToSingleton();
        injectionBinder.Bind<NettePlayedMovesIncreaedDDDSignal>().ToSingleton();
        // ScoreIncreasedDCDSignal is a singleton that also runs CheckScoreForStarsCommand. Every
        // score increase dispatched on the shared instance triggers a star check, which can lead
        // to the three star-achieved signals below.
        injectionBinder.Bind<ScoreIncreasedDCDSignal>().ToSingleton();

        commandBinder.Bind<ScoreIncreasedDCDSignal>().To<CheckScoreForStarsCommand>();

        // TrisScoreMediator attaches to TrisScoreView; VisualizeScoreOnBoardDDDSignal is the
        // shared channel for showing a score on the board.
        mediationBinder.Bind<TrisScoreView>().To<TrisScoreMediator>();
        injectionBinder.Bind<VisualizeScoreOnBoardDDDSignal>().ToSingleton();

        injectionBinder.Bind<Star1AchievedDDDSignal>().ToSingleton();
        injectionBinder.Bind<Star2AchievedDDDSignal>().ToSingleton();
        injectionBinder.Bind<Star3AchievedDDDSignal>().ToSingleton();
        injectionBinder.Bind<SetStarPositionInTheScoreBarSignal>().ToSingleton();
    }

    /// <summary>
    /// Nume views, the boxing, move and swap commands, the boxable checker, the transfer signals,
    /// and the commands for numes reaching the Cestino or Guanto.
    /// </summary>
    void NumesBindings() {
        mediationBinder.Bind<FullNumeView>().To<FullNumeMediator>();
        mediationBinder.Bind<ColorNumeView>().To<ColorNumeMediator>();

        //------------ Boxing Signals AND Commands -------------
        injectionBinder.Bind<NumeWithBoxCollidedDDDSignal>().ToSingleton();
        injectionBinder.Bind<NumeNotCollideWithBoxSignal>().ToSingleton();
        // Hubber, boxed, moved and swapped are four separate command bindings; each dispatch
        // builds a new command.
        commandBinder.Bind<NumeHubberSignal>().To<NumeHubberCommand>();
        commandBinder.Bind<NumeWannaBeBoxedSignal>().To<NumeWannaBeBoxedCommand>();
        commandBinder.Bind<NumeWannaBeMovedSignal>().To<NumeWannaBeMovedCommand>();
        commandBinder.Bind<NumeWannaBeSwappedSignal>().To<NumeWannaBeSwappedCommand>();
        injectionBinder.Bind<IBoxableChecker>().To<BoxableChecker>().ToSingleton();
        // Bound to itself without ToSingleton, so every injection of NumeTransferredSTMSignal or
        // NumeNOTTransferredSTMSignal creates its own signal instance. Listeners attached to one
        // instance hear only dispatches on that same instance.
        injectionBinder.Bind<NumeTransferredSTMSignal>().To <NumeTransferredSTMSignal >();
        injectionBinder.Bind<NumeNOTTransferredSTMSignal>().To <NumeNOTTransferredSTMSignal >();
        //Swapper swapper
        injectionBinder.Bind<SwapVisuallySignal>().To<SwapVisuallySignal>();

        //------------ Cestino and Guanto Nume In and From ---------------
        commandBinder.Bind<NumeInCestinoSignal>().To<NumeInCestinoCommand>();
        commandBinder.Bind<NumeCollidedWithGuantoSignal>().To<NumeCollidedWithGuantoCommand>();
    }

    /// <summary>
    /// Covers the magic tool views and use commands, claw and swap modes, freeze handling, gate
    /// usage, usage rules, highlight policies and the box highlight views.
    /// </summary>
    void MagicBallsBindings() {
        // CommonMTBehavior is a view type mediated by CommonMTBehaviorMediator, alongside the
        // tool-specific view and mediator pairs below.
        mediationBinder.Bind<CommonMTBehavior>().To<CommonMTBehaviorMediator>();
        mediationBinder.Bind<PaintbrushView>().To<PaintbrushMediator>();
        mediationBinder.Bind<DiceView>().To<DiceMediator>();
        mediationBinder.Bind<BalloonView>().To<BalloonMediator>();
        mediationBinder.Bind<HotAirBalloonView>().To<HotAirBalloonMediator>();
        mediationBinder.Bind<FreezeOneNumeView>().To<FreezeOneNumeMediator>();
        mediationBinder.Bind<FreezeSideView>().To<FreezeSideMediator>();
        mediationBinder.Bind<BoomerangView>().To<BoomerangMediator>();
        mediationBinder.Bind<ClawView>().To<ClawMediator>();
        mediationBinder.Bind<SwapperView>().To<SwapperMediator>();
        mediationBinder.Bind<SuperDiceView>().To<SuperDiceMediator>();
        mediationBinder.Bind<SuperPaintBrushView>().To<SuperPaintbrushMediator>();

        // A collider hubber command plus one use command per magic tool; each dispatch creates a
        // new instance of the matching command.
        commandBinder.Bind<MTColliderHubberSignal>().To<MTColliderHubberCommand>();
        commandBinder.Bind<PaintbrushUseSignal>().To<PaintbrushUseCommand>();
        commandBinder.Bind<DiceUseSignal>().To<DiceUseCommand>();
        commandBinder.Bind<BalloonUseSignal>().To<BalloonUseCommand>();
        commandBinder.Bind<HotAirBalloonUseSignal>().To<HotAirBalloonUseCommand>();
        commandBinder.Bind<FreezeOneNumeUseSignal>().To<FreezeOneNumeUseCommand>();
        commandBinder.Bind<FreezeSideUseSignal>().To<FreezeSideUseCommand>();
        commandBinder.Bind<BoomerangUseSignal>().To<BoomerangUseCommand>();
        commandBinder.Bind<ClawUseSignal>().To<ClawUseCommand>();
        // SuperDiceSideUseSignal is the key that runs SuperDiceUseCommand.
        commandBinder.Bind<SuperDiceSideUseSignal>().To<SuperDiceUseCommand>();
        commandBinder.Bind<SuperPaintbrushUseSignal>().To<SuperPaintbrushUseCommand>();
        // ClawModeOnDCDSignal is shared and also runs ClawModeOnCommand. ClawModeOffSignal is only
        // a command binding and has no singleton mapping here.
        injectionBinder.Bind<ClawModeOnDCDSignal>().ToSingleton();
        commandBinder.Bind<ClawModeOnDCDSignal>().To<ClawModeOnCommand>();
        commandBinder.Bind<ClawModeOffSignal>().To<ClawModeOffCommand>();
        commandBinder.Bind<SwapperUseSignal>().To<SwapperUseCommand>();
        // SwapModeOnDDDSignal and SwapModeOnSignal are different types. The first is a shared
        // singleton, while the second runs SwapModeOnCommand, and dispatching one does not fire
        // the other.
        injectionBinder.Bind<SwapModeOnDDDSignal>().ToSingleton();
        commandBinder.Bind<SwapModeOnSignal>().To<SwapModeOnCommand>();
        commandBinder.Bind<SwapToggleNumeOnBoardPulseSignal>().To<SwapToggleNumeOnBoardPulseCommand>();
        commandBinder.Bind <SwapModeOffSignal>().To<SwapModeOffCommand>();
        commandBinder.Bind<MTCollidedWithCestinoSignal>().To<MTCollidedWithCestinoCommand>();
        commandBinder.Bind<MTCollidedWithGuantoSignal>().To<MTCollidedWithGuantoCommand>();

        // ----- MT Usage Rules -------
        injectionBinder.Bind<IPaintbrushPowerChooser> ().To<PaintbrushPowerChooser> ().ToSingleton ();
        injectionBinder.Bind<IDicePowerChooser> ().To <DicePowerChooser> ().ToSingleton ();
        injectionBinder.Bind<ISuperPaintbrushMatrixUpdater>().To<SuperPaintbrushMatrixUpdater>().ToSingleton();
        injectionBinder.Bind<ISuperDiceMatrixUpdater>().To <SuperDiceMatrixUpdater>().ToSingleton();
        injectionBinder.Bind<IBoomerangMatrixUpdater> ().To <BoomerangMatrixUpdater> ().ToSingleton ();
        injectionBinder.Bind<IHotAirBalloonMatrixUpdater> ().To <HotAirBalloonMatrixUpdater> ().ToSingleton ();
        injectionBinder.Bind<IBalloonMatrixUpdater> ().To <BalloonMatrixUpdater> ().ToSingleton ();
        // Each BoxFreezedDCDSignal dispatch on the shared instance runs
        // FreezeDecrementorEfficienteCommand; the unfreeze signal is only a shared singleton.
        injectionBinder.Bind<BoxFreezedDCDSignal>().ToSingleton();
        commandBinder.Bind<BoxFreezedDCDSignal>().To<FreezeDecrementorEfficienteCommand>();
        injectionBinder.Bind<BoxUnFreezedDDDSignal>().ToSingleton();
        commandBinder.Bind<NumeMovedFromBoardToAddElemsSignal>().To<NumeMovedFromBoardToAddElemsCommand>();

        // ----- Gates Usage -------
        commandBinder.Bind<PaintbrushGateUsageSignal> ().To <PaintbrushGateUsageCommand> ();
        commandBinder.Bind<DiceGateUsageSignal> ().To <DiceGateUsageCommand> ();

        // ----- MTUsage Rules -------
        injectionBinder.Bind<IMTUsageRulesBijector>().To<MTUsageRulesBijector>().ToSingleton();
        injectionBinder.Bind<IPaintbrushUsageRule>().To<PaintbrushUsageRule>().ToSingleton();
        injectionBinder.Bind<IDiceUsageRule>().To<DiceUsageRule>().ToSingleton();
        injectionBinder.Bind<ISuperPaintbrushUsageRule>().To<SuperPaintbrushUsageRule>().ToSingleton();
        injectionBinder.Bind<ISuperDiceUsageRule>().To<SuperDiceUsageRule>().ToSingleton();
        injectionBinder.Bind<IBalloonUsageRule>().To<BalloonUsageRule>().ToSingleton();
        injectionBinder.Bind<IHotAirBalloonUsageRule>().To<HotAirBalloonUsageRule>().ToSingleton();
        injectionBinder.Bind<IBoomerangUsageRule>().To<BoomerangUsageRule>().ToSingleton();
        injectionBinder.Bind<IClawUsageRule>().To<ClawUsageRule>().ToSingleton();
        injectionBinder.Bind<ISwapperUsageRule>().To<SwapperUsageRule>().ToSingleton();
        injectionBinder.Bind<IFreezeOneNumeUsageRule>().To<FreezeOneNumeUsageRule>().ToSingleton();
        injectionBinder.Bind<IFreezeSideUsageRule>().To<FreezeSideUsageRule>().ToSingleton();

        // ----- Box Highlight -------

        // Highlight Policies
        injectionBinder.Bind<IPaintbrushHighlightPolicy>().To<PaintbrushHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<IDiceHighlightPolicy>().To<DiceHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<ISuperPaintbrushHighlightPolicy>().To<SuperPaintbrushHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<ISuperDiceHighlightPolicy>().To<SuperDiceHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<IBalloonHighlightPolicy>().To<BalloonHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<IHotAirBalloonHighlightPolicy>().To<HotAirBalloonHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<IBoomerangHighlightPolicy>().To<BoomerangHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<IClawHighlightPolicy>().To<ClawHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<ISwapperHighlightPolicy>().To<SwapperHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<IFreezeOneNumeHighlightPolicy>().To<FreezeOneNumeHighlightPolicy>().ToSingleton();
        injectionBinder.Bind<IFreezeSideHighlightPolicy>().To<FreezeSideHighlightPolicy>().ToSingleton();

        // Highlight Bijectors
        injectionBinder.Bind<IHighlightPoliciesBijector> ().To<HighlightPoliciesBijector> ().ToSingleton();

        // Highlight Instruments
        mediationBinder.Bind<BoxHighlightManagerView>().To<BoxHighlightManagerMediator>();
        injectionBinder.Bind<HighLightTargetBoxesBoxesDDDSignal>().ToSingleton();
        injectionBinder.Bind<DeHighlightAllBoxesDDDSignal>().ToSingleton();
        injectionBinder.Bind<HighlightNumeInGateDDDSignal>().ToSingleton();
        injectionBinder.Bind<DeHighlightNumeInGateDDDSignal>().ToSingleton();
        mediationBinder.Bind<GateNumeHighlighterView>().To<GateNumeHighlighterMediator>();
    }

    /// <summary>
    /// A collect-finished signal shared as a singleton, and the PalpebraAnimatorCTRL view paired
    /// with its mediator.
    /// </summary>
    void VisualAnimationGameplayBinding () {
        injectionBinder.Bind <NumeAnimCollectFinishedAndQntUpdatedDDDSignal>().ToSingleton();
        mediationBinder.Bind<PalpebraAnimatorCTRL>().To<PalpebraAnimatorCTRLMediator>();
    }
    
    /// <summary>
    /// Clear-board and extra-moves boosters, each with an immediate-use command, plus a
    /// post-purchase command for extra moves and a command that shows a dynamic buy panel.
    /// </summary>
    void BoosterUsageBindings() {
        commandBinder.Bind <ClearBoardImmediateUseSignal>().To<ClearBoardImmediateUseCommand>();
        injectionBinder.Bind <ClearBoardUseVisuallySignal>().ToSingleton();
        commandBinder.Bind <ExtraMovesBoosterPostPurchaseSignal>().To<ExtraMovesBoosterPostPurchaseCommand>();
        // ExtraMovesBoosterImmediateUseSignal is bound to
        // ExtraMovesBoosterImmediatePurchaseCommand, as named.
        commandBinder.Bind <ExtraMovesBoosterImmediateUseSignal>().To<ExtraMovesBoosterImmediatePurchaseCommand>();
        mediationBinder.Bind<ClearBoardPowerView>().To<ClearBoardPowerMediator>();
        commandBinder.Bind<ShowDynamicBoosterBuyPanelSignal>().To<ShowDynamicBoosterBuyPanelCommand>();
    }

    /// <summary>
    /// Registers the game event checkers, the consequence command for each event, and the goal,
    /// give-up and level-failed flows.
    /// </summary>
    void GameEventsBindings () {
        // IBossTargetChecker has no ToSingleton, so each injection gets a new BossTargetChecker,
        // whereas the global and per-event checkers are shared.
        injectionBinder.Bind <IBossTargetChecker> ().To <BossTargetChecker> ();
        injectionBinder.Bind<IGlobalGameEventsChecker>().To<GlobalGameEventsChecker>().ToSingleton ();
        // Each DispatchAppropriateGameEventSignal dispatch creates a
        // DispatchAppropriateGameEventCommand; any state it needs comes from the injected
        // checkers.
        commandBinder.Bind <DispatchAppropriateGameEventSignal> ().To <DispatchAppropriateGameEventCommand> ();

        injectionBinder.Bind <IBoardFullGameEventChecker>().To <BoardFullGameEventChecker>().ToSingleton ();
        commandBinder.Bind <BoardFullConsequencesSignal> ().To <BoardFullConsequencesCommand> ();

        injectionBinder.Bind <IMovesRunOutGameEventChecker>().To <MovesRunOutGameEventChecker>().ToSingleton ();
        commandBinder.Bind <MovesRunOutConsequencesSignal>().To <MovesRunOutConsequencesCommand> ();

        injectionBinder.Bind <ITimeRunOutGameEventChecker>().To <TimeRunOutGameEventChecker>().ToSingleton ();
        commandBinder.Bind <TimeRunOutConsequencesSignal>().To <TimeRunOutConsequencesCommand> ();

        // A separate consequence command for the case where the board is full and moves have run
        // out.
        commandBinder.Bind<BoardFull_and_MovesRunOutConsequencesSignal>().To <BoardFull_and_MovesRunOutConsequencesCommand> ();

        // Dispatching the shared goal-achieved signal runs
        // GPGoalAchievedEsultoAndFireworksCommand. The logic and exit, achievements and progress
        // commands are bound to their own signals and need their own dispatches.
        injectionBinder.Bind<GPGoalAchievedConsequencesDCDSignal>().ToSingleton ();
        commandBinder.Bind<GPGoalAchievedConsequencesDCDSignal>().To <GPGoalAchievedEsultoAndFireworksCommand>();
        commandBinder.Bind<GPGoalAchievedLogicAndExitUIOperationsSignal>().To <GPGoalAchievedLogicAndExitUIOperationsCommand>();
        commandBinder.Bind<UpdateAchievementsAfterLevelPassedSignal>().To<UpdateAchievementsAfterLevelPassedCommand>();
        commandBinder.Bind<StoreProgressesBecauseLevelPassedSignal>().To<StoreProgressesBecauseLevelPassedCommand>();

        // Each PlayerGaveUpSignal dispatch runs a new PlayerGaveUpCommand.
        commandBinder.Bind <PlayerGaveUpSignal>().To <PlayerGaveUpCommand> ();

        // LevelFailedDCDSignal is shared and runs LevelFailedDCDCommand on each dispatch of that
        // instance.
        injectionBinder.Bind<LevelFailedDCDSignal> ().ToSingleton ();
        commandBinder.Bind<LevelFailedDCDSignal>().To<LevelFailedDCDCommand> ();

        // Singleton signal carrying the game events of the current check, for any listener that
        // injects it.
        injectionBinder.Bind<ThisGameEventsHappenedDDDSignal> ().ToSingleton ();
    }

    /// <summary>
    /// Registers the character putter, the general character views, the generic and per-character
    /// animator bijectors, and the speak and scene signals.
    /// </summary>
    void CharactersBindings () {
        mediationBinder.Bind<CharacterPutterView>().To<CharacterPutterMediator>();
        // CharacterAnimatorTriggerSignal is a singleton, so every character mediator that injects
        // it listens on the same instance.
        injectionBinder.Bind<CharacterAnimatorTriggerSignal>().ToSingleton();

        //personaggi generali
        mediationBinder.Bind<MentoreView>().To <MentoreMediator>();
        mediationBinder.Bind<MrBeenView>().To <MrBeenMediator>();
        mediationBinder.Bind<VampyManView>().To <VampyManMediator>();
        mediationBinder.Bind<MoonieManView>().To <MoonieManMediator>();
        mediationBinder.Bind<JohnOneEyeView>().To <JohnOneEyeMediator>();
        mediationBinder.Bind<JustyManView>().To <JustyManMediator>();

        //furboserie
        mediationBinder.Bind<GeneralCharacterAnimatorBijectorView>().To<GeneralCharacterAnimatorBijectorMediator>();
        mediationBinder.Bind<GeneralEvilCharacterAnimatorBijectorView>().To<GeneralEvilCharacterAnimatorBijectorMediator>();
        mediationBinder.Bind<GeneralKindlyCharacterAnimatorBijectorView>().To<GeneralKindlyCharacterAnimatorBijectorMediator>();

        //MENTORE
        mediationBinder.Bind<SpecificMentoreAnimatorBijectorView>().To<SpecificMentoreAnimatorBijectorMediator>();

        mediationBinder.Bind<SpecificMrBeenEvilAnimatorBijectorView>().To<SpecificMrBeenEvilAnimatorBijectorMediator>();
        mediationBinder.Bind<SpecificMrBeenKindlyAnimatorBijectorView>().To<SpecificMrBeenKindlyAnimatorBijectorMediator>();

        mediationBinder.Bind<SpecificMoonieManEvilAnimatorBijectorView>().To<SpecificMoonieManEvilAnimatorBijectorMediator>();
        mediationBinder.Bind<SpecificMoonieManKindlyAnimatorBijectorView>().To<SpecificMoonieManKindlyAnimatorBijectorMediator>();

        mediationBinder.Bind<SpecificVampyManEvilAnimatorBijectorView>().To<SpecificVampyManEvilAnimatorBijectorMediator>();
        mediationBinder.Bind<SpecificVampyManKindlyAnimatorBijectorView>().To<SpecificVampyManKindlyAnimatorBijectorMediator>();

        mediationBinder.Bind<SpecificJohnOneEyeEvilAnimatorBijectorView>().To<SpecificJohnOneEyeEvilAnimatorBijectorMediator>();
        mediationBinder.Bind<SpecificJohnOneEyeKindlyAnimatorBijectorView>().To<SpecificJohnOneEyeKindlyAnimatorBijectorMediator>();

        mediationBinder.Bind<SpecificJustyManEvilAnimatorBijectorView>().To<SpecificJustyManEvilAnimatorBijectorMediator>();
        mediationBinder.Bind<SpecificJustyManKindlyAnimatorBijectorView>().To<SpecificJustyManKindlyAnimatorBijectorMediator>();

        //speak
        injectionBinder.Bind<SetCharacterInSceneDDDSignal> ().ToSingleton ();
        injectionBinder.Bind<CharacterSpeakSignal> ().ToSingleton ();
    }

    /// <summary>
    /// Pairs each nume-in-cage view type with its mediator.
    /// </summary>
    void NumesInCageBindings () {
        mediationBinder.Bind<GeneralNumeInCageAnimatorBijectorView>().To<GeneralNumeInCageAnimatorBijectorMediator>();
        mediationBinder.Bind<NumeInCageView>().To<NumeInCageMediator>();
    }

    /// <summary>
    /// FC views, the FC execute and victory animation commands, the FC animation signals and
    /// models, and the command that adds points to the score counter.
    /// </summary>
    void FinalCombosStuffsBindings () {
        mediationBinder.Bind<FC_View>().To<FC_Mediator>();
        mediationBinder.Bind<FC_BlueBGView>().To<FC_BlueBGMediator>();
        commandBinder.Bind<FC_ExecuteSignal>().To<FC_ExecuteCommand>();
        commandBinder.Bind<ExecuteNumesHappyVictoryAnimationSignal>().To<ExecuteNumesHappyVictoryAnimationCommand>();

        injectionBinder.Bind<FC_AnimateMTInGateDDDSignal>().ToSingleton();
        // Three FC signals, each a singleton and each bound to the same
        // PlayBlastAndSwooshFWSoundCommand. A dispatch of any of them builds a fresh instance of
        // that command.
        injectionBinder.Bind<FC_AnimateNumeInGateDCDSignal>().ToSingleton();
        commandBinder.Bind<FC_AnimateNumeInGateDCDSignal>().To<PlayBlastAndSwooshFWSoundCommand>();
        injectionBinder.Bind<FC_NumeGeneratedDCDSignal>().ToSingleton();
        commandBinder.Bind<FC_NumeGeneratedDCDSignal>().To<PlayBlastAndSwooshFWSoundCommand>();
        injectionBinder.Bind<FC_AnimateNumeOnThisBoxDCDSignal>().ToSingleton();
        commandBinder.Bind<FC_AnimateNumeOnThisBoxDCDSignal>().To<PlayBlastAndSwooshFWSoundCommand>();
        // Both FC animation models lack ToSingleton, so each injection point gets its own model
        // and they share no state.
        injectionBinder.Bind<IFC_AnimateNumesOnBoardModel> ().To <FC_AnimateNumesOnBoardModel>();
        injectionBinder.Bind<IFC_AnimateNumesInGateModel>().To<FC_AnimateNumeInGateModel>();

        // AddPointsToScoreCounterSignal runs a new AddPointsToScoreCounterCommand on each
        // dispatch.
        commandBinder.Bind<AddPointsToScoreCounterSignal>().To<AddPointsToScoreCounterCommand>();
    }

    /// <summary>
    /// Registers the singleton signals for number-change and internal animations, the GNT animation
    /// manager, and the jump animation commands.
    /// </summary>
    void CNTNumberChangerBindings () {
        injectionBinder.Bind<VisuallyChangeNumberCNTAnimDDDSignal>().ToSingleton();
        injectionBinder.Bind<VisuallyChangeNumber4NumberTripAnimDDDSignal>().ToSingleton();

        injectionBinder.Bind<InternalAnimationStartedDDDSignal>().ToSingleton();
        injectionBinder.Bind<InternalAnimationEndedDDDSignal>().ToSingleton();

        mediationBinder.Bind<GNTAnimManagerView>().To <GNTAnimManagerMediator> ();

        // A discriminator command and two jump animation commands, each bound to its own signal.
        commandBinder.Bind<GNTAnimDiscriminatorSignal>().To<GNTAnimDiscriminatorCommand>();
        commandBinder.Bind<JumpAnimOnly4NumberTripSignal>().To<JumpAnimOnly4NumberTripCommand>();
        commandBinder.Bind<JumpAnim4CNTSignal>().To<JumpAnim4CNTCommand>();

        injectionBinder.Bind<PlayJumpinoSoundDDDSignal>().ToSingleton();
    }

    /// <summary>
    /// IGPGoalChecker and IGameTargets are singletons. The call order of the helpers below does not
    /// matter, since they only register mappings.
    /// </summary>
    void TargetCheckersBindings () {
        injectionBinder.Bind<IGPGoalChecker>().To<GPGoalChecker>().ToSingleton ();

        injectionBinder.Bind<IGameTargets>().To<GameTargets>().ToSingleton ();

        //target in scene
        injectionBinder.Bind<InitializeTargetsVisuallyDDDSignal>().ToSingleton ();

        // Score, collection, time, third-type and other target checkers, in that order.
        ScoreCheckerBindings ();
        CollectionCheckerBindings ();
        TimeCheckerBindings();
        ThirdTypeTargetCheckersBindings ();
        OtherTargetCheckersBindings();
    }

    /// <summary>
    /// The score target model is a singleton, but IScoreTargetChecker is not, so each injection
    /// gets a new ScoreTargetChecker reading the shared model.
    /// </summary>
    void ScoreCheckerBindings () { //target with life
        injectionBinder.Bind<IScoreTargetModel>().To<ScoreTargetModel>().ToSingleton ();
        injectionBinder.Bind<IScoreTargetChecker> ().To <ScoreTargetChecker> ();
        mediationBinder.Bind<ScoreTargetInGPView>().To<ScoreTargetInGpMediator>();
        injectionBinder.Bind <TargetScoreAchievedDDDSignal>().ToSingleton ();
    }


    /// <summary>
    /// Unlike the score checker, CollectTargetChecker is a singleton, as are the collect signals
    /// shared by CollectAnimationManagerMediator and their dispatchers.
    /// </summary>
    void CollectionCheckerBindings () { //collecting element model
        injectionBinder.Bind<ICollectTargetModel> ().To <CollectTargetModel> ().ToSingleton ();
        injectionBinder.Bind<ICollectTargetChecker> ().To <CollectTargetChecker> ().ToSingleton ();
        commandBinder.Bind<CollectTargetUpdaterSignal> ().To <CollectTargetUpdaterCommand> ();
        injectionBinder.Bind <ColorCollectionCompletedDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <CollectTargetAchievedDDDSignal>().ToSingleton ();
        injectionBinder.Bind <ExecuteCollectAnimationDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <NoCollectAnimationThisTripDDDSignal> ().ToSingleton ();
        mediationBinder.Bind<CollectAnimationManagerView>().To<CollectAnimationManagerMediator> ();
        injectionBinder.Bind <SingleBoxCollectAnimationStartDDDSignal> ().ToSingleton ();
    }

    /// <summary>
    /// UseAllTimeTargetChecker is not a singleton while TimeModel is, so every checker instance
    /// reads the one shared time state.
    /// </summary>
    void TimeCheckerBindings () {
        injectionBinder.Bind<IUseAllTimeTargetChecker>().To<UseAllTimeTargetChecker>();
        injectionBinder.Bind<ITimeModel> ().To <TimeModel> ().ToSingleton ();
        injectionBinder.Bind<StartTimerIfThisIsTimeLevelDDDSignal>().ToSingleton ();
        injectionBinder.Bind<OneSecondElapsedDDDSignal> ().ToSingleton ();
        injectionBinder.Bind<TimerIsAboutToEndDDDSignal> ().ToSingleton ();
        // TimeIsOverDCDSignal is shared and runs TimeIsOverCommand on each dispatch; the
        // one-second, about-to-end and timer value signals are shared without a command.
        injectionBinder.Bind<TimeIsOverDCDSignal> ().ToSingleton ();
        commandBinder.Bind<TimeIsOverDCDSignal> ().To <TimeIsOverCommand> ();
        injectionBinder.Bind<SetTimerViewInitialValueDDDSignal> ().ToSingleton ();
        injectionBinder.Bind<SetGPTimeModeInSceneDDDSignal>().ToSingleton ();

        mediationBinder.Bind<TimeTargetCheckerView> ().To <TimeTargetCheckerMediator> ();
        // StartTimeTargetCheckerManagerSignal runs TimeTargetCheckerManagerCommand, separate from
        // the TimeTargetCheckerView mediator.
        commandBinder.Bind<StartTimeTargetCheckerManagerSignal> ().To <TimeTargetCheckerManagerCommand> ();
        injectionBinder.Bind<TimeIncreasedDDDSignal>().ToSingleton();
    }

    /// <summary>
    /// A shared view for the third target type, then five target families. Each has a singleton
    /// model, a checker, an achieved signal and its own view-mediator pair, and some also have an
    /// updater command.
    /// </summary>
    void ThirdTypeTargetCheckersBindings () {
        mediationBinder.Bind<ThirdTargetTypeInGpView>().To<ThirdTargetTypeInGpMediator>();

        //multiplier
        injectionBinder.Bind<IMultipliersTargetModel>().To<MultipliersTargetModel>().ToSingleton ();
        injectionBinder.Bind<IMultipliersTargetChecker>().To<MultipliersTargetChecker>().ToSingleton ();
        injectionBinder.Bind<MultiplierTargetAchievedDDDSignal>().ToSingleton ();
        commandBinder.Bind<MultipliersTargetStateUpdaterSignal>().To<MultipliersTargetStateUpdaterCommand>();
        mediationBinder.Bind<MultiplierStateTargetView>().To<MultiplierStateTargetMediator>();
        //at least this number
        injectionBinder.Bind<ITripAtLeastThisNumberTargetModel>().To<TripAtLeastThisNumberModel>().ToSingleton();
        // The trip-at-least checker has no ToSingleton, so each injection creates a new checker
        // over the shared singleton model.
        injectionBinder.Bind<ITripAtLeastThisNumberTargetChecker>().To<TripAtLeastThisNumberTargetChecker>();
        injectionBinder.Bind<TripAtLeastThisNumberTargetAchievedDDDSignal>().ToSingleton();
        commandBinder.Bind<TripAtLeastThisNumberTargetUpdaterSignal>().To<TripAtLeastThisNumberTargetUpdaterCommand>();
        mediationBinder.Bind<TripAtLeastThisNumberView>().To<TripAtLeastThisNumberMediator>();
        //trip this number
        injectionBinder.Bind<ITripExactlyOneOfTheseNumbersTargetModel>().To<TripExactlyOneOfTheseNumbersTargetModel>().ToSingleton();
        // Same as above: the exactly-one-of-these-numbers checker is per injection, while its
        // model is shared.
        injectionBinder.Bind<ITripExactlyOneOfTheseNumbersTargetChecker>().To<TripExactlyOneOfTheseNumbersTargetChecker>();
        injectionBinder.Bind<TripExactlyThisNumberAchievedDDDSignal>().ToSingleton();
        commandBinder.Bind<TripExactlyOneOfTheseNumbersTargetUpdaterSignal>().To<TripExactlyOneOfTheseNumbersTargetUpdaterCommand>();
        mediationBinder.Bind<TripExactlyThisNumberView>().To<TripExactlyThisNumberMediator>();
        //board state reach this tipology
        injectionBinder.Bind<IBoardStateTargetModel>().To<BoardStateTargetModel>().ToSingleton();
        // The board state checker is per injection, while the board state model is a singleton.
        injectionBinder.Bind<IBoardStateTargetChecker>().To<BoardStateTargetChecker>();
        injectionBinder.Bind<BoardStateTargetAchievedDDDSignal>().ToSingleton();
        commandBinder.Bind<BoardStateTargetStateUpaderSignal>().To<BoardStateTargetStateUpaderCommand>();
        mediationBinder.Bind<BoardStateTargetView>().To<BoardStateTargetMediator>();
        //clear board
        injectionBinder.Bind<IClearBoarTargetChecker>().To<ClearBoardTargetChecker>().ToSingleton();
        injectionBinder.Bind <IClearBoardTargetModel>().To<ClearBoardTargetModel>().ToSingleton();
        injectionBinder.Bind <ClearBoardTargetAchivedDDDSignal>().ToSingleton();
        injectionBinder.Bind <ClearBoardNeededToAchieveTargetChangedDDDSignal>().ToSingleton();
        mediationBinder.Bind <ClearBoardTargetView>().To <ClearBoardTargetMediator> ();
        //REACH THIS NUMBER
        injectionBinder.Bind<IShowAstLeastThisNumberTargetChecker>().To<ShowAtLeastThisNumberTargetChecker>().ToSingleton();
        injectionBinder.Bind<IShowAtLeastThisNumberTargetModel>().To<ShowAtLeastThisNumberTargetModel>().ToSingleton();
        injectionBinder.Bind<ReachAtLeastThisNumberTargetAchivedDDDSignal>().ToSingleton();
        mediationBinder.Bind<ReachAtLeastThisNumberView>().To<ReachAtLeastThisNumberMediator>();
    }

    /// <summary>
    /// Use-all-moves checker and the by-these-moves model are singletons; the by-these-moves
    /// checker is not.
    /// </summary>
    void OtherTargetCheckersBindings () {
        // USE ALL MOVES
        injectionBinder.Bind <IUseAllMovesTargetChecker> ().To <UseAllMovesTargetChecker> ().ToSingleton ();
        injectionBinder.Bind<IByThanTheseMovesModel>().To<ByTheseMovesModel>().ToSingleton ();

        // BY THAN THESE MOVES
        injectionBinder.Bind<IByTheseMovesTargetChecker>().To<ByTheseMovesTargetChecker>();
    }

    /// <summary>
    /// Panel spawner and spawn structure mediators, plus the command that shows the level-passed
    /// panel.
    /// </summary>
    void PanelsInGameplayBindings () {
        mediationBinder.Bind<CommonPanelSpawnerView>().To<CommonPanelSpawnerMediator>();
        mediationBinder.Bind<SpawnStructureGPView>().To<SpawnStructureGPMediator>();
        commandBinder.Bind <ShowLevelPassedPanelDynamicSignal>().To <ShowLevelPassedPanelDynamicCommand>();
    }

    /// <summary>
    /// Game state, trip obstacle bag, turn start and turner choice, trip state, trip runner,
    /// obstacle updates, the end-of-turn decision and the current turn info.
    /// </summary>
    void IntraGameFlowBindings () {
        // GameState and TripOstacolatorBag are singletons, so the turn, trip and obstacle commands
        // all share the same state.
        injectionBinder.Bind<IGameState>().To<GameState>().ToSingleton();

        injectionBinder.Bind<ITripOstacolatorBag>().To<TripOstacolatorBag>().ToSingleton();

        // StartTurnDCDSignal is shared and starts a new StartTurnCommand on each dispatch of that
        // instance.
        injectionBinder.Bind<StartTurnDCDSignal>().ToSingleton();
        commandBinder.Bind<StartTurnDCDSignal>().To<StartTurnCommand>();

        injectionBinder.Bind<PlayerCanMakeAMoveFromNowDDDSignal>().ToSingleton();

        // TurnerChooser is a singleton. SetTurnerSignal runs SetThisTurnerCommand, which can set
        // the turner through any singleton it injects.
        injectionBinder.Bind<ITurnerChooser>().To<TurnerChooser>().ToSingleton();
        commandBinder.Bind<SetTurnerSignal>().To<SetThisTurnerCommand>();

        // The global trip state is shared, while ILocalTripState is not a singleton, so each
        // injection starts with its own LocalTripState.
        injectionBinder.Bind<IGlobalBoardTripState>().To<GlobalBoardTripState>().ToSingleton();
        injectionBinder.Bind<ILocalTripState>().To<LocalTripState>();

        mediationBinder.Bind<TripRunnerView>().To<TripRunnerMediator>();

        // OrlatorModel is bound without ToSingleton, so each injection receives its own instance.
        injectionBinder.Bind<IOrlatorModel>().To<OrlatorModel>();

        // Private trip signals are separate singletons from ATrisHappened and NoTrisHappened in
        // TrisLogicBindings.
        injectionBinder.Bind<PrivateNOTripHappenedDDDSignal>().ToSingleton();
        injectionBinder.Bind<PrivateATripHappenedDDDSignal>().ToSingleton();

        injectionBinder.Bind<ThisIsColorTripDDDSignal>().ToSingleton();
        injectionBinder.Bind<ThisIsNumberTripDDDSignal>().ToSingleton();
        injectionBinder.Bind<ThisIsCNTDDDSignal>().ToSingleton();

        // Each dispatch of this shared signal runs UpdateGameTargetsStateAfterATrisCommand,
        // linking trip results to the target state.
        injectionBinder.Bind<ThisIsTrisInfoOrlatoTODCDSignal>().ToSingleton();
        commandBinder.Bind<ThisIsTrisInfoOrlatoTODCDSignal>().To<UpdateGameTargetsStateAfterATrisCommand>();

        mediationBinder.Bind<TripSoundPlayerView>().To<TripSoundPlayerMediator>();

        injectionBinder.Bind<StartGlobalTripRunnerCauseofMoveDDDSignal>().ToSingleton();

        //update: begin --------
        commandBinder.Bind<UpdateObstacsCofMoveSignal>().To<UpdateObstacsCofMoveCommand>();
        injectionBinder.Bind<UpdateObstacsCofMovesDDDSignal>().ToSingleton();
        injectionBinder.Bind<ObstacsCofMoveUpdatedDDDSignal>().ToSingleton();
        commandBinder.Bind<UpdateObstacsCofTripSignal>().To<UpdateObstacsCofTripCommand>();
        injectionBinder.Bind<UpdateObstacsCofTripDDDSignal>().ToSingleton();
        injectionBinder.Bind<ObstacsCofTripUpdatedDDDSignal>().ToSingleton();

        // Board state updated signals, one per cause, shared by their listeners.
        injectionBinder.Bind<BoardStateUpdatedCauseofOstacolatorChangedDDD>().ToSingleton();
        injectionBinder.Bind<BoardStateUpdatedCauseofTripHappenedDDDSignal>().ToSingleton();

        injectionBinder.Bind<GlobalTripRunnerEndedDDDSignal>().ToSingleton();

        injectionBinder.Bind<GoOnWithTheGameCanBeExecutedDDDSignal>().ToSingleton();

        // InSequence runs UpdateOverallGPStateBeforeTurnConseqsCommand to completion, or to its
        // release if retained, before GoOnWithTheGameCommand starts. That way the second command
        // sees the state the first one updated.
        commandBinder.Bind<GoOnWithTheGameSignal>()
                                             .To<UpdateOverallGPStateBeforeTurnConseqsCommand> ()
                                             .To<GoOnWithTheGameCommand> ()
                                             .InSequence();

        // NodoDecisionaleFineTurnCommand runs for each GoToNodoDecisionaleFineTurnSignal dispatch.
        commandBinder.Bind<GoToNodoDecisionaleFineTurnSignal>().To <NodoDecisionaleFineTurnCommand>();

        //update: end ----------

        injectionBinder.Bind<ICurrentTurnInfoModel>().To <CurrentTurnInfoModel>().ToSingleton();
        injectionBinder.Bind<PlayerDidAMoveDDDSignal>().ToSingleton ();
    }

    /// <summary>
    /// Start info panel command and exit signal, the destroyed signal, and the played-games counter
    /// command.
    /// </summary>
    void GameplayBindings () {
        commandBinder.Bind<ShowStartGameInfoPanelDynamicSignal>().To<ShowStartGameInfoPanelDynamicCommand>();
        injectionBinder.Bind <StartGameInfoPanelExitFromSceneDDDSignal>().ToSingleton();

        injectionBinder.Bind<GPWasDestroyedDDDSignal>().ToSingleton ();
        commandBinder.Bind<IncreasePlayedGamesSignal>().To<IncreasePlayedGamesCommand>();
    }

    /// <summary>
    /// Scene-level views, the visual start command, board, Cestino and Guanto enter and exit
    /// signals, animators, and the character gate.
    /// </summary>
    void GP_SceneManagerBindings () {
        mediationBinder.Bind<GameplayStuffView>().To<GameplayStuffMediator>();
        mediationBinder.Bind<GameplayMainCanvasView>().To<GameplayMainCanvasMediator>();
        mediationBinder.Bind<VisualGameplayStarterView>().To<VisualGameplayStarterMediator>();

        // StartGameplayVisuallySignal runs InitializeGPVisuallyForThePCommand on each dispatch.
        commandBinder.Bind<StartGameplayVisuallySignal>().To<InitializeGPVisuallyForThePCommand>();

        // Enter, negative exit, positive exit and resume are four distinct singleton board
        // signals.
        injectionBinder.Bind<BoardEnterInSceneDDDSignal>().ToSingleton();
        injectionBinder.Bind<BoardNegativeExitFromSceneDDDSignal>().ToSingleton();
        injectionBinder.Bind<BoardPositiveExitFromSceneDDDSignal>().ToSingleton();
        injectionBinder.Bind<BoardResumeInSceneDDDSignal>().ToSingleton();

        injectionBinder.Bind<CestinoEnterInSceneDDDSignal>().ToSingleton();
        injectionBinder.Bind<CestinoExitFromSceneDDDSignal>().ToSingleton();
        injectionBinder.Bind<GuantoEnterInSceneDDDSignal>().ToSingleton();
        injectionBinder.Bind<GuantoExitFromSceneDDDSignal>().ToSingleton();

        mediationBinder.Bind<BoardAnimatorView>().To<BoardAnimatorMediator>();
        mediationBinder.Bind<UIAnimatorView>().To<UIAnimatorMediator>();

        mediationBinder.Bind<CharacterGateView>().To <CharacterGateMediator> ();
        injectionBinder.Bind <SetCharacterGateColorDDDSignal> ().ToSingleton ();
    }

    /// <summary>
    /// Booster shop views, the quantity view and two commands, with a shared signal fired once
    /// quantities are initialized.
    /// </summary>
    void UsoBoostersInGameplayBindings () {
        // MTShopPossiblyUsedModel has no ToSingleton, so each injection gets a separate instance.
        injectionBinder.Bind<IMTShopPossiblyUsedModel>().To<MTShopPossiblyUsedModel>();

        mediationBinder.Bind<MTShopCTRLPutterView>().To <MTShopCTRLPutterMediator>();
        mediationBinder.Bind<BaseShopMTCTRLView>().To <BaseMTShopCTRLMediator>();
        mediationBinder.Bind<BoosterQuantityView>().To <BoosterQuantityMediator>();

        commandBinder.Bind<SetMTShopInLogicSignal>().To<SetMTShopInLogicCommand>();
        commandBinder.Bind<DispatchBoostersQuantitySignal>().To<DispatchBoostersQuantityCommand>();
        injectionBinder.Bind<BoostersQuantityInitializedDDDSignal>().ToSingleton();
    }

    /// <summary>
    /// Mediators for the economy display, the coin and diamond quantities, and the purchase panel.
    /// </summary>
    void EconomyInGPBindings () {
        mediationBinder.Bind<EconomyInGpShowerView>().To <EconomyInGpShowerMediator> ();
        mediationBinder.Bind<CoinsQuantityView>().To <CoinsQuantityMediator> ();
        mediationBinder.Bind<DiamondsQuantityView>().To <DiamondsQuantityMediator> ();
        mediationBinder.Bind<IAPPPurchasePanelView>().To <IAPPPurchasePanelMediator> ();
    }

    /// <summary>
    /// Option panel views plus two commands that set the initial state of the music and
    /// sound-effect toggles.
    /// </summary>
    void OptionsPanelBindings () {
        mediationBinder.Bind<UnicoOptionPanelView>().To<UnicoOptionPanelMediator>();
        mediationBinder.Bind<UnicoLayerUnderPanelsView>().To<UnicoLayerUnderPanelsMediator>();
        mediationBinder.Bind<BgmDeactivationBarView>().To<BgmDeactivationBarMediator>();
        mediationBinder.Bind<SoundFxDeactivationBarView>().To<SoundFxDeactivationBarMediator>();
        // InitializeBgmToggleStateSignal runs InitializeBgmToggleSateCommand, the type name as
        // declared.
        commandBinder.Bind<InitializeBgmToggleStateSignal>().To<InitializeBgmToggleSateCommand>();
        commandBinder.Bind<InitializeSoundFxToggleStateSignal>().To<InitializeSoundFxToggleStateCommand>();
    }

    /// <summary>
    /// Registers the background image, theme and target-in-scene loading bindings, plus the GP mode
    /// scene loader mediator.
    /// </summary>
    void DynamicSceneLoadingBindings () {
        BGImageBindings ();
        BGThemeBindings ();

        TargetCheckerGOloadingBindings ();

        mediationBinder.Bind<GpModeSceneLoaderView>().To<GpModeSceneLoaderMediator> ();
    }

    /// <summary>
    /// The background image controller mediator and the code that sets the image share one
    /// SetBGImageDDDSignal.
    /// </summary>
    void BGImageBindings () {
        injectionBinder.Bind<SetBGImageDDDSignal>().ToSingleton();
        mediationBinder.Bind <BGImageControllerView> ().To <BGImageControllerMediator> ();
    }

    /// <summary>
    /// Set and play theme signals are singletons used by GPThemeControllerMediator and their
    /// callers.
    /// </summary>
    void BGThemeBindings () {
        injectionBinder.Bind<SetGPThemeDDDSignal>().ToSingleton();
        injectionBinder.Bind<PlayGPThemeDDDSignal> ().ToSingleton ();
        mediationBinder.Bind <GPThemeControllerView> ().To <GPThemeControllerMediator> ();
    }

    /// <summary>
    /// TargetInGPManagerMediator and whoever places targets share SetTargetInSceneDDDSignal.
    /// </summary>
    void TargetCheckerGOloadingBindings () {
        mediationBinder.Bind<TargetInGPManagerView>().To<TargetInGPManagerMediator>();
        injectionBinder.Bind<SetTargetInSceneDDDSignal>().ToSingleton();
    }

    /// <summary>
    /// Trippy words and the you-win word, each with a view, a mediator and a shared show signal;
    /// random words go through a command.
    /// </summary>
    void TrippyWordsBindings () {
        mediationBinder.Bind <TrippyWordsView> ().To <TrippyWordsMediator> ();
        commandBinder.Bind <ShowRandomTrippyWordSignal> ().To <ShowRandomTrippyWordCommand> ();
        injectionBinder.Bind <ShowTrippyWordDDDSignal> ().ToSingleton ();

        mediationBinder.Bind <YouWinWordView> ().To <YouWinWordMediator> ();
        injectionBinder.Bind <ShowYouWinWordDDDSignal> ().ToSingleton ();
    }

    /// <summary>
    /// Registers the vignetta and mano tutorial views and signals, the tutorial level putter,
    /// moments, limitations, the big button, turn and level start signals, highlight arrows, and
    /// two level-specific commands.
    /// </summary>
    void TutorialBindings () {
        mediationBinder.Bind <VignettaPutterView> ().To <VignettaPutterMediator> ();
        mediationBinder.Bind <VignettaShowerView> ().To <VignettaShowerMediator> ();
        injectionBinder.Bind <ShowVignettaDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <HideVignettaDDDSignal> ().ToSingleton ();

        mediationBinder.Bind <ManoTutorialPutterView> ().To <ManoTutorialPutterMediator> ();
        mediationBinder.Bind <ManoTutorialView> ().To <ManoTutorialMediator> ();
        injectionBinder.Bind <ShowManoTutorialDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <HideManoTutorialDDDSignal> ().ToSingleton ();

        mediationBinder.Bind <TutorialLevelPutterView>().To <TutorialLevelPutterMediator> ();
        injectionBinder.Bind <SetTutorialLevelDDDSignal>().ToSingleton ();


        mediationBinder.Bind <TutLevMomentsGrabberView> ().To <TutLevMomentsGrabberMediator> ();
        // Preparing and resetting tutorial moments are separate commands, each a new instance per
        // dispatch.
        commandBinder.Bind <PrepareTutorialMomentSignal> ().To <PrepareTutorialMomentCommand> ();
        commandBinder.Bind <ResetTutorialMomentsSignal> ().To <ResetTutorialMomentsCommand> ();

        commandBinder.Bind <SetTutorialLimitationsSignal>().To <SetTutorialLimitationCommand> ();
        commandBinder.Bind <ResetTutorialLimitationSignal>().To <ResetTutorialLimitationCommand> ();

        injectionBinder.Bind <BigButtonTappedDDDSignal> ().ToSingleton ();
        mediationBinder.Bind <BigButtonView> ().To <BigButtonMediator> ();
        // Enable and disable big button signals are singletons, and each also runs its command on
        // dispatch.
        injectionBinder.Bind <EnableBigButtonDCDSignal> ().ToSingleton ();
        commandBinder.Bind <EnableBigButtonDCDSignal> ().To <EnableBigButtonCommand> ();
        injectionBinder.Bind <DisableBigButtonDCDSignal> ().ToSingleton ();
        commandBinder.Bind <DisableBigButtonDCDSignal> ().To <DisableBigButtonCommand> ();

        // Turn started, start-turn ended and level started are shared signals; tutorial mediators
        // can listen on the same instances that the game flow dispatches.
        injectionBinder.Bind <TurnStartedDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <StartTurnCommandEndedDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <LevelStartedDDDSignal> ().ToSingleton ();

        // A highlight on/off command plus the arrow putter and manager mediators with their show
        // and hide signals.
        commandBinder.Bind <HighlightOnOffGPElementSignal> ().To <HighlightOnOffGPElementCommand> ();
        mediationBinder.Bind <HighlightArrowPutterView> ().To <HighlightArrowPutterMediator> ();
        mediationBinder.Bind <HighlightArrowManagerView> ().To <HighlightArrowManagerMediator> ();
        injectionBinder.Bind <ShowHighlightArrowDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <HideHighlightArrowDDDSignal> ().ToSingleton ();

        injectionBinder.Bind <TutorialEndedDDDSignal> ().ToSingleton ();

        injectionBinder.Bind <StartShowingVignettaTextDDDSignal> ().ToSingleton ();
        injectionBinder.Bind <VignettaTextHidedDDDSignal> ().ToSingleton ();

        // Two separate commands for level-specific tutorial operations.
        commandBinder.Bind <TutLev16SpecificOperationSignal>().To <TutLev16SpecificOperationCommand> ();
        commandBinder.Bind <TutLev26SpecificOperationSignal>().To <TutLev26SpecificOperationCommand> ();
    }

    /// <summary>
    /// Four touch and drag toggle commands, each bound to its own signal.
    /// </summary>
    void ServiceBindings () {
        commandBinder.Bind<ToggleTouch4GPElementsSignal>().To<ToggleTouch4GPElementsCommand>();
        commandBinder.Bind<ToggleTouchMasterSignal>().To<ToggleTouchMasterCommand>();
        commandBinder.Bind <ToggleTouch4SingleGPElementSignal> ().To <ToggleTouch4SingleGPElementCommand> ();
        commandBinder.Bind<ToggleDrag4DraggableInsideElementSignal>().To<ToggleDrag4DraggableInsideElementCommand>();
    }

    /// <summary>
    /// A single command binding for showing the Dalravo panel.
    /// </summary>
    void DalravoBindings () {
        commandBinder.Bind<ShowDalravoPanelSignal>().To <ShowDalravoPanelCommand>();
    }

    /// <summary>
    /// The pond initializer mediator and whoever initializes ponds share InitializePondsDDDSignal.
    /// </summary>
    void PondsBindings () {
        injectionBinder.Bind<InitializePondsDDDSignal>().ToSingleton();
        mediationBinder.Bind <PondsInitializerView> ().To <PondInitializerMediator> ();
    }

    /// <summary>
    /// Registers the earned-coins singleton, its change signal, its view, the earn command, the
    /// particle animation, the multiplier rewarder and the coins manager.
    /// </summary>
    void EarnsInGP () {
        injectionBinder.Bind <IEarnedInGpCoins>().To <EarnedInGpCoins>().ToSingleton();
        injectionBinder.Bind <EarnedCoinsChangedDDDSignal>().ToSingleton();
        mediationBinder.Bind <EarnedInGpCoinsView>().To <EarnedInGpCoinsMediator>();
        // EarnCoinsInGPSignal runs EarnCoinsCommand, which can update the shared EarnedInGpCoins
        // singleton.
        commandBinder.Bind <EarnCoinsInGPSignal>().To <EarnCoinsCommand>();

        mediationBinder.Bind <EarnedCoinsParticleView>().To <EarnedCoinsParticleMediator> ();
        injectionBinder.Bind <PlayEarnCoinsInGPAnimationDDDSignal>().ToSingleton();

        mediationBinder.Bind <MultiplierRewarderView>().To <MultiplierRewarderMediator>();

        mediationBinder.Bind <CoinsManagerView> ().To <CoinsManagerMediator>();
        injectionBinder.Bind <CoinsManagerOperationsDDDSignal>().ToSingleton();
    }

    /// <summary>
    /// The AFK warner mediator plus singleton signals for going AFK and returning.
    /// </summary>
    void AFKPlayerBindings () {
        mediationBinder.Bind <AFKPlayerWarner> ().To <AFKPlayerWarnerMediator> ();
        injectionBinder.Bind <PlayerAFKdDDSignal> ().ToSingleton ();
        injectionBinder.Bind <PlayerNotMoreAFKDDDSignal> ().ToSingleton ();
    }

    /// <summary>
    /// The level track info model is a singleton; each tracking signal runs its own command on
    /// dispatch.
    /// </summary>
    void AnalyticsBindings () {
        injectionBinder.Bind <ICurrentLevelTrackInfoModel>().To<CurrentLevelTrackInfoModel>().ToSingleton ();
        commandBinder.Bind <TrackProgressionLevelSignal> ().To <TrackProgressionLevelCommand> ();
        commandBinder.Bind <TrackBoosterUsageSignal> ().To <TrackBoosterUsageCommand> ();
        commandBinder.Bind <TrackLevelDataPreFwSignal> ().To <TrackLevelDataPreFwCommand> ();
        // This adds a command to MultiplierFactorChangedDCDSignal, which BoardBindings made a
        // singleton. Multiplier factor changes dispatched on that instance run
        // TrackMaxMultiplierReachedCommand.
        commandBinder.Bind <MultiplierFactorChangedDCDSignal> ().To <TrackMaxMultiplierReachedCommand> ();
        commandBinder.Bind <TrackCtpPassedSignal> ().To <TrackCtpPassedCommand> ();
    }

    /// <summary>
    /// A shared box collider state signal and the FastBoxing view-mediator pair.
    /// </summary>
    void FastBoxingBindings () {
        injectionBinder.Bind<BoxColliderStateChangedDDDSignal>().ToSingleton ();
        mediationBinder.Bind <FastBoxingView> ().To <FastBoxingMediator> ();
    }

    /// <summary>
    /// Pairs the video notification manager view with its mediator.
    /// </summary>
    void VideoNotificationBindings () {
        mediationBinder.Bind <VideoNotificationManagerView> ().To <VideoNotificationManagerMediator> ();
    }
}
