using strange.extensions.signal.impl;

/// <summary>
/// Carries which evil character FoxyBossPutterView should spawn as the Foxy boss.
/// </summary>
public class SetFoxyBossInSceneDDDSignal : Signal<IDCharacters> { }
