/*
 * StrangeIoC signal that carries an IDAchievements value together with a float.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class AchieveAchievement_iOS_Signal : Signal<IDAchievements, float> {
}
