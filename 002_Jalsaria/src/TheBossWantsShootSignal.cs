/*
 * Signal BossOffensiveView.Attack dispatches with the powers it chose.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class TheBossWantsShootSignal : Signal<List<BossAttackParam>> {
}
