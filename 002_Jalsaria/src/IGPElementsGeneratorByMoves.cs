/// <summary>
/// Generator that spawns a magic tool after a number of moves drawn from the level's by-moves
/// parameters, numes otherwise.
/// </summary>
public interface IGPElementsGeneratorByMoves : IGPElementsGenerator {
}
