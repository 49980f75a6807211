/// <summary>
/// Generator that, at each move, spawns a magic tool with the level's global rate, numes otherwise.
/// </summary>
public interface IGPElementsGeneratorByRate : IGPElementsGenerator {
}
