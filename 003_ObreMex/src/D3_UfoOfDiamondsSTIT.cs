/// <summary>
/// A diamond pack that deposits 120 diamonds, set up after injection.
/// </summary>
public class D3_UfoOfDiamondsSTIT : DiamondsBaseSTIT, ID3_UfoOfDiamondsSTIT {
	
	[PostConstruct]
	public void Postor() {
		stitId = IDStit.DIAMONDS_UFO;
		quantityGood = 120;
	}
	
}
