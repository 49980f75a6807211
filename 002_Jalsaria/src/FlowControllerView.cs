/*
 * Runs the startup loading chain and turns each flow request into the matching operations signal.
 * Startup is a strict callback chain: init dispatches PlayBgm with "Sigla" and, when
 * LoadMainAndSerpe is set, loads the main screen, then Serpe, then shadow-loads GP. Only at the
 * end does it initialize the loading canvas and show the main screen background and buttons. Each
 * step starts from the previous loader's callback, so reordering the steps changes what exists
 * when the next loader runs. Most public methods, called by FlowControllerMediator, only dispatch
 * a signal; fromMainScreenToSomewhere and ReloadSameLevel first choose a destination from saved
 * state or lives.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;
using ObreMex.Persistence;


public class FlowControllerView : View {

    public GameObject GPLoader;

    /// <summary>
    /// When false, init loads nothing and the startup chain, including the loading-canvas
    /// initialization, does not run.
    /// </summary>
    public bool LoadMainAndSerpe = true;
    public float DELAY_FOR_SHOWING_FADE_OUT = 1f;

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    [Inject]
    public InitializeCanvasLoadingDDDSignal initializeCanvasLoadingDddSignal { get; set; }

    [Inject]
    public ILivesModel livesModel { get; set; }

    [Inject]
    public IGameFlowModel gameFlowModel { get; set; }

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public FromMainScreenToSerpeOperationsSignal fromMainScreenToSerpeOperationsSignal { get; set; }

    [Inject]
    public FromSerpeToMainScreenOperationsSignal fromSerpeToMainScreenSignal { get; set; }

    [Inject]
    public FromSerpeToGPLevelOperationsSignal fromSerpeToGPLevelOperationsSignal { get; set; }

    [Inject]
    public FromGPLevelToSerpeOperationsSignal fromGPLevelToSerpeOperationsSignal { get; set; }

    [Inject]
    public RetrySameLevelSignal retrySameLevelSignal { get; set; }

    [Inject]
    public FromGPToDalravoOperationSignal fromGPToDalravoOperationSignal { get; set; }

    [Inject]
    public FromDalravoToSerpeOperationSignal fromDalravoToSerpeOperationSignal { get; set; }

    [Inject]
    public FromSerpeToDalravoOperationSignal fromSerpeToDalravoOperationSignal { get; set; }

    [Inject]
    public FromMainScreenToGPFirstLevelOperationSignal fromMainScreenToGPFirstLevelOperationSignal { get; set; }

    [Inject]
    public PlayBgmDDDSignal playBgmDddSignal { get; set; }

    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }

    public void init() {
        playBgmDddSignal.Dispatch("Sigla");
        if (LoadMainAndSerpe) {
            LoadMainScreen();
        }
    }

    void LoadMainScreen() {
        GetComponent<MainScreenSceneLoaderView>().loadMainScreen(MainScreenLoaded);
    }

    void MainScreenLoaded() {
        // CurrentScene is set before Serpe loads, and the setter also dispatches
        // GameSceneChangedDDDSignal.
        gameFlowModel.CurrentScene = SceneType.MAIN_SCREEN;
        LoadSerpe();
    }

    void LoadSerpe() {
        GetComponent<SerpeSceneLoaderView>().LoadSerpe(SerpeSceneLoaded);
    }

    void SerpeSceneLoaded() {
        // Serpe and the static main-screen game UI are hidden right after loading, since startup
        // ends on the main screen.
        toggleStateDDDSignal.Dispatch(GOToggleeName.SERPE_SCENE, ToggleState.Turn_OFF);
        toggleStateDDDSignal.Dispatch(GOToggleeName.STATIC_MAIN_SCREEN_GAME_UI, ToggleState.Turn_OFF);
        ShadowLoadGP();
    }

    void ShadowLoadGP() {
        GPLoader.GetComponent<GPLevelLoaderView>().ShadowLoadGP(ShowMainScreenSceneToP);
    }

    void ShowMainScreenSceneToP() {
        // Initialization of the loading canvas is dispatched only here, at the end of the chain.
        initializeCanvasLoadingDddSignal.Dispatch();
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BACKGROUND, ToggleState.Turn_ON);
        toggleStateDDDSignal.Dispatch(GOToggleeName.MAIN_SCREEN_BUTTONS, ToggleState.Turn_ON);
    }

    public void fromMainScreenToSomewhere() {
        bool firstappOpeningValue;
        DeepSaver.Load<bool>(out firstappOpeningValue, "firstappopening", "defaultregion");

        bool isCtpFirstLevel = trippyLevelProgressModel.CtpLevelNumber == 1;
        // GP's first level is chosen only when the saved flag is true and CtpLevelNumber is 1. For
        // example, the flag true with level 3 still goes to Serpe.
        if (firstappOpeningValue && isCtpFirstLevel) {
            fromMainScreenToGPFirstLevel();
        }
        else {
            fromMainScreenToSerpe();
        }
    }

    public void fromMainScreenToSerpe() {
        fromMainScreenToSerpeOperationsSignal.Dispatch();
    }

    public void fromMainScreenToGPFirstLevel() {
        fromMainScreenToGPFirstLevelOperationSignal.Dispatch();
    }

    public void fromSerpeToMainScreen() {
        fromSerpeToMainScreenSignal.Dispatch();
    }

    public void fromSerpeToGPLevel(int levelNumberFromPallino) {
        fromSerpeToGPLevelOperationsSignal.Dispatch(levelNumberFromPallino);
    }

    [Inject]
    public ShowLivesPanelDynamicSignal showLivesPanelDynamicSignal { get; set; }

    public void ReloadSameLevel() {
        // With no lives left, a retry is refused: the player is sent to Serpe with a not-passed
        // progress record for the current level number.
        if (livesModel.areLivesEmpty()) {
            fromGPLevelToSerpe(new LevelPlayedProgressInfoTO(playerPassedTheLevel: false, levelPlayedNumber: currentLevelInfoModel.LevelNumber));
        }
        else {
            retrySameLevelSignal.Dispatch();
        }
    }

    public void fromGPLevelToSerpe(LevelPlayedProgressInfoTO LevelPlayedProgressInfoTo) {
        fromGPLevelToSerpeOperationsSignal.Dispatch(LevelPlayedProgressInfoTo);
    }

    public void FromGpToDalravo(IDCharacters selfieBoss, LevelPlayedProgressInfoTO levelPlayedProgressInfo) {
        fromGPToDalravoOperationSignal.Dispatch(selfieBoss, levelPlayedProgressInfo);
    }

    public void FromBraretraToSerpe() {
        fromDalravoToSerpeOperationSignal.Dispatch();
    }

    public void FromSerpeToBraretra(IDCharacters selfieBoss) {
        fromSerpeToDalravoOperationSignal.Dispatch(selfieBoss);
    }
}
