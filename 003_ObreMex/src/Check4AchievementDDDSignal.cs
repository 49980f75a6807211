/*
 * Signal carrying an achievement id plus its integer payload object, for checking.
 */
using strange.extensions.signal.impl;

public class Check4AchievementDDDSignal : Signal<IDAchievements, AchievementCheckerInfoObj>{}
