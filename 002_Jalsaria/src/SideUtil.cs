/// <summary>
/// The board's sides in matrix order: the value of each IDSides is its side index.
/// </summary>
public static class SideUtil
{
	private static readonly IDSides[] Sides = { IDSides.UP, IDSides.LEFT, IDSides.RIGHT };

	/// <summary>
	/// A new array each call, so a caller may change it freely; NO_SIDE is not a side.
	/// </summary>
	public static IDSides[] GetSides()
	{
		return (IDSides[])Sides.Clone();
	}
}
