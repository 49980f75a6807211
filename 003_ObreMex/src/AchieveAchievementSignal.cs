/*
 * StrangeIoC signal that carries a single IDAchievements value to its bound listeners.
 */
using strange.extensions.signal.impl;


public class AchieveAchievementSignal : Signal<IDAchievements> {
	public AchieveAchievementSignal () {
	}
}
