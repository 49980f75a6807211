/*
 * Holds inspector-set debug flags for purchases, the mocked IAP table and video ad availability,
 * and exposes the last awakened instance through a static getter.
 */
using UnityEngine;


public class TestAndTuneDebugView : MonoBehaviour {

	public bool purchaseInEditorSucceeds;

#region STATIC ACCESS & ABSTRACTION
	private static TestAndTuneDebugView testAndTuneDebugViewStaticAccess;
#endregion

	[Header("Economy")]	
	public bool MockInternet4IAPTable=true;



	[Header("Video Ads")]	
	public bool videoAvailability=false;

	#region DEFAULT UNITY METHODS
	// Use this for initialization
	void Awake () {
		testAndTuneDebugViewStaticAccess = this;
	}
	#endregion

	#region 2º LEVEL SINGLETON PATTERN
	/// <summary>
	/// Returns null until an instance's Awake has run; with several instances, the one awakened
	/// last is returned.
	/// </summary>
	public static TestAndTuneDebugView getIstance(){
		return testAndTuneDebugViewStaticAccess;
	}	
	#endregion
}
