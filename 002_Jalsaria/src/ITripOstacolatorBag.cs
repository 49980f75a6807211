/// <summary>
/// Sets up the ostacolators and then tells whether the side at a given index is ostacoled.
/// </summary>
public interface ITripOstacolatorBag {
	void initializeOstacolators();
	bool isSideOstacoled(int side);
}
