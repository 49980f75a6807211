/*
 * Holds one integer, the highest trip number recorded so far, set from outside.
 */
using strange.extensions.mediation.api;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class MaxNumberTripReached: IMaxNumberTripReached
{
	/// <summary>
	/// Starts at 1 until SetTripNumber is first called.
	/// </summary>
	private int maxTripNumber = 1;

	public MaxNumberTripReached ()
	{
	}
	#region IMaxNumberTripReached implementation
	

	public void SetTripNumber (int tripNumber) {
		this.maxTripNumber = tripNumber;
	}

	public int GetMaxTripNumber () {
		return this.maxTripNumber;
	}
	#endregion
}
