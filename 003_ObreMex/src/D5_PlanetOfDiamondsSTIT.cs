/// <summary>
/// A diamond pack that deposits 650 diamonds, set up after injection.
/// </summary>
public class D5_PlanetOfDiamondsSTIT : DiamondsBaseSTIT, ID5_PlanetOfDiamondsSTIT {
	
	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_PIANETA;
		quantityGood = 650;
	}
	
}
