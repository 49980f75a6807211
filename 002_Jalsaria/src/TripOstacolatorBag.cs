/*
 * Reports a board side as blocked when the injected matrix freeze has at least one freeze on it;
 * initializeOstacolators does nothing.
 */
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class TripOstacolatorBag : ITripOstacolatorBag {

	[Inject]
	public IMatrixFreeze matrixFreeze { get; set; }

	public TripOstacolatorBag () {
	}

	public void initializeOstacolators () {
	
	}

	public bool isSideOstacoled(int side) {
		return matrixFreeze.isThereAtLeastOneFreezeInSide (side);
	}


}
