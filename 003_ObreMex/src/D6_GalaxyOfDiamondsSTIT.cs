/// <summary>
/// A diamond pack that deposits 1500 diamonds, set up after injection.
/// </summary>
public class D6_GalaxyOfDiamondsSTIT : DiamondsBaseSTIT, ID6_GalaxyOfDiamondsSTIT {
	
	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_GALASSIA;
		quantityGood = 1500;
	}
	
}
