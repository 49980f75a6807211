/*
 * No-payload signal BossOffensiveView dispatches after choosing the powers to throw.
 */
using strange.extensions.signal.impl;

public class StopSimulationModeSignal : Signal {}
