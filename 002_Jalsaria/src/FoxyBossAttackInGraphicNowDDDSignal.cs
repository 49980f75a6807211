/*
 * Carries the boss attack powers list for the Foxy boss attack handler.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;
using UnityEngine;

public class FoxyBossAttackInGraphicNowDDDSignal : Signal<List<BossAttackParam>> {}
