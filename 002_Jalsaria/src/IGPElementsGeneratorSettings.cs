/// <summary>
/// Chooses how gameplay elements are generated: by moves, by rate, or from a list of spawnable
/// elements followed by generation by moves or by rate.
/// </summary>
public interface IGPElementsGeneratorSettings  {

    void SetGeneratorByMoves (GeneratorByMovesMetaParams param);
    void SetGeneratorByRate (GeneratorByRateParameters generatorByRateParameters);
    void SetGeneratorByList_AndThenMoves(GeneratorByMovesMetaParams generatorByMovesMetaParams, params SpawnableElement[] spawnableElements);
    void SetGeneratorByList_AndThenRate (GeneratorByRateParameters mtsGlobalSpawnRate,params SpawnableElement[] spawnableElements);
}
