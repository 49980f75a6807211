/*
 * Carries the SceneType dispatched by GameFlowModel's CurrentScene setter.
 */
using strange.extensions.signal.impl;

public class GameSceneChangedDDDSignal : Signal<SceneType> { }
