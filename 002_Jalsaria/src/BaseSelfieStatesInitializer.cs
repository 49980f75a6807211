/*
 * Base for selfie state lists: subclasses fill SelfieStates, and GetStatesList returns it or
 * throws if it was never set.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BaseSelfieStatesInitializer : ISelfieStatesInitializer {

	protected List<ISelfieState> SelfieStates;

	public List<ISelfieState> GetStatesList ()
	{
		if(SelfieStates == null) throw new Exception("Error in selfie states initialization");

		return SelfieStates;
	}
}
