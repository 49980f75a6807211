/// <summary>
/// Empty marker type for game elements; it declares no members.
/// </summary>
public interface IGameElement {
}
