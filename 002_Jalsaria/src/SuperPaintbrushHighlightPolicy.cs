/// <summary>
/// Reuses SideHighlightPolicy unchanged for the paintbrush tool.
/// </summary>
public class SuperPaintbrushHighlightPolicy : SideHighlightPolicy, IHighlightPolicy, ISuperPaintbrushHighlightPolicy
{
	public SuperPaintbrushHighlightPolicy () : base()
	{
	}
}
