/// <summary>
/// One multiplier state that a board state target asks for.
/// </summary>
public interface IBoardStateParameter : IMultiplierParameter {
}
