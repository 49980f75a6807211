/*
 * StrangeIoC signal that carries a single int to its bound listeners.
 */
using strange.extensions.signal.impl;

public class UpdateAchievementsAfterLevelPassedSignal : Signal<int> {
}
