/*
 * StrangeIoC signal that carries one IDAchievements value and declares only an empty constructor.
 */
using strange.extensions.signal.impl;


public class AchieveAchievementDDDSignal : Signal<IDAchievements> {
	public AchieveAchievementDDDSignal () {
	}
}
