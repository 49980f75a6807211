/// <summary>
/// A diamond pack that deposits 250 diamonds, set up after injection.
/// </summary>
public class D4_CometOfDiamondsSTIT : DiamondsBaseSTIT, ID4_CometOfDiamondsSTIT {
	
	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_COMETA;
		quantityGood = 250;
	}
	
}
