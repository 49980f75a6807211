/// <summary>
/// Swapper highlight policy; it adds nothing to FullUnfreezedBoxHighlightPolicy.
/// </summary>
public class SwapperHighlightPolicy : FullUnfreezedBoxHighlightPolicy,  IHighlightPolicy, ISwapperHighlightPolicy
{
	public SwapperHighlightPolicy()
	{
	}
}
