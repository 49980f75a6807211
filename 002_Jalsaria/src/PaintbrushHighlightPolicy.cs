/// <summary>
/// Paintbrush highlight policy, with all of its behavior taken from
/// FullUnfreezedBoxHighlightPolicy.
/// </summary>
public class PaintbrushHighlightPolicy:FullUnfreezedBoxHighlightPolicy, IHighlightPolicy, IPaintbrushHighlightPolicy
{
	public PaintbrushHighlightPolicy ()
	{
	}
}
