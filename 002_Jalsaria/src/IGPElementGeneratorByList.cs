/// <summary>
/// Generator that spawns the level's fixed list first, then goes on with the after-list generator.
/// </summary>
public interface IGPElementGeneratorByList : IGPElementsGenerator {
}
