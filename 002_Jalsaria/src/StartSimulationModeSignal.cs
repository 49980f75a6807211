/*
 * No-payload signal BossOffensiveView dispatches before choosing the powers to throw.
 */
using strange.extensions.signal.impl;

public class StartSimulationModeSignal : Signal {}
