/// <summary>
/// A diamond pack that deposits 55 diamonds, set up after injection.
/// </summary>
public class D2_SatelliteOfDiamondsSTIT : DiamondsBaseSTIT, ID2_SatelliteOfDiamondsSTIT {
	
	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_SATELLITE;
		quantityGood = 55;
	}
	
}
