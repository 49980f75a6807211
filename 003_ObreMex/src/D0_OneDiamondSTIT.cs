/*
 * A diamond pack that deposits 1 diamond, set up after injection.
 */
using UnityEngine;





public class D0_OneDiamondSTIT : DiamondsBaseSTIT, ID0_OneDiamondSTIT {
	
	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_ONE;
		quantityGood = 1;
	}
	
}
