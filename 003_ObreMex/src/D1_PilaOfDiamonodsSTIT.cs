/*
 * A diamond pack that deposits 10 diamonds, set up after injection.
 */
using UnityEngine;





public class D1_PilaOfDiamonodsSTIT : DiamondsBaseSTIT, ID1_PilaOfDiamonodsSTIT {
	
	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_PILA;
		quantityGood = 10;
	}
	
}
