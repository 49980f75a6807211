/// <summary>
/// Reuses FullUnfreezedBoxHighlightPolicy unchanged for the dice tool.
/// </summary>
public class DiceHighlightPolicy : FullUnfreezedBoxHighlightPolicy, IHighlightPolicy, IDiceHighlightPolicy
{
	public DiceHighlightPolicy () : base ()
	{
	}
}
