/// <summary>
/// An empty marker interface that declares no members at all.
/// </summary>
public interface ITouchableElement {
}
