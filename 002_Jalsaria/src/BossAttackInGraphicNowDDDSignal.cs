/*
 * Signal that TheBossWantsShootCommand dispatches with the chosen boss attack list.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class BossAttackInGraphicNowDDDSignal : Signal<List<BossAttackParam>> {}
