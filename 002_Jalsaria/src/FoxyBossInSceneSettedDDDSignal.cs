/*
 * Sent by FoxyBossPutterView once a Foxy boss is spawned and positioned.
 */
using strange.extensions.signal.impl;

public class FoxyBossInSceneSettedDDDSignal : Signal {}
