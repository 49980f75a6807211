using UnityEngine;
using Prime31;


[RequireComponent(typeof(AchieveSystem_iOSIniterView), typeof(AchieveSystem_AndroidIniterView))]
public class AchieveSystemIniterView : strange.extensions.mediation.impl.View
{
	
	public void Initialize()
	{
		#if UNITY_ANDROID
		GetComponent<AchieveSystem_AndroidIniterView>().initme();
		#endif
	}
}
