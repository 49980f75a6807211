/// <summary>
/// Reuses the inherited side highlighting unchanged and adds no members of its own.
/// </summary>
public class SuperDiceHighlightPolicy : SideHighlightPolicy, IHighlightPolicy, ISuperDiceHighlightPolicy
{
}
