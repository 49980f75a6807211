/// <summary>
/// Maps a magic tool id to the policy that chooses boxes to highlight.
/// </summary>
public interface IHighlightPoliciesBijector {

	IHighlightPolicy GetHighlightPolicy(IDMagicTools idMt); 

}
