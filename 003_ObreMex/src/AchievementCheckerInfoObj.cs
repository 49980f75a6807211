/*
 * Wraps a single integer passed along with an achievement check request.
 */
using UnityEngine;

public class AchievementCheckerInfoObj{
	
	
	public AchievementCheckerInfoObj(int anIntVar){
		IntVar = anIntVar;
	}
	
	private int intVar;
	public int IntVar{
		get{return intVar;}
		set{intVar = value;}
	}
}
