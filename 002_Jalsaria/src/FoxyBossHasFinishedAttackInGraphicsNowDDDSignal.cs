/*
 * Sent by FoxyBossAttackManagerView when the Foxy boss starts leaving after attacking.
 */
using strange.extensions.signal.impl;

public class FoxyBossHasFinishedAttackInGraphicsNowDDDSignal : Signal {}
