/*
 * Plain, non-component holder of a toggle name for the ITogglee interface.
 */
using UnityEngine;

public class ToggleeBase : ITogglee
{
	public ToggleeBase ()
	{
	}
	
	#region ITogglee implementation
	public GOToggleeName goToggleeName {
		get;set;
	}
	#endregion
}
