/*
 * A diamond pack that deposits 5 diamonds, set up after injection.
 */
using UnityEngine;





public class D0_5_FiveDiamondsSTIT : DiamondsBaseSTIT, ID0_5_FiveDiamondsSTIT {

	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_FIVE;
		quantityGood = 5;
	}

}
