/*
 * StrangeIoC signal whose dispatch carries one IDAchievements value to its bound listeners.
 */
using strange.extensions.signal.impl;

public class AchieveAchievement_Android_Signal : Signal<IDAchievements> {
}
