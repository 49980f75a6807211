/*
 * Component that activates or deactivates its own GameObject from a toggle state, either
 * unconditionally or only when a broadcast name matches its own.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ToggleeView : View, ITogglee {
	
	#region ITogglee implementation
	public GOToggleeName goToggleeName {
		get;set;
	}
	#endregion
	
	public void toggleGOActiveState(ToggleState toggleState){
		bool toSwitch = toggleState == ToggleState.ON? true: false;
		this.gameObject.SetActive(toSwitch);
	}
	
	/// <summary>
	/// Throws through amITheOne if this view's name was never set.
	/// </summary>
	public void toggleGOActiveState(GOToggleeName extGOToggleeName, ToggleState toggleState){		
		if(this.amITheOne(extGOToggleeName)){
			bool toSwitch = toggleState == ToggleState.ON? true: false;
			this.gameObject.SetActive(toSwitch);
		}
	}
	
	/// <summary>
	/// The mapping is inverted here: OFF activates the object, and ON or any other state
	/// deactivates it.
	/// </summary>
	public void toggleGOActiveStateReversed(GOToggleeName extGOToggleeName, ToggleState toggleState){		
		if(this.amITheOne(extGOToggleeName)){
			bool toSwitch = toggleState == ToggleState.OFF? true: false;
			this.gameObject.SetActive(toSwitch);
		}
	}
}
