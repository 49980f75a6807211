/// <summary>
/// Extends the generator settings with InitializeGenerator and with getters for the built
/// generator, the rate and moves params, the spawnable list and the after-list generator.
/// </summary>
public interface IGPElementsGeneratorSettingsManager : IGPElementsGeneratorSettings {

    void InitializeGenerator ();
    IGPElementsGenerator GetGpElementsGenerator ();
    GeneratorByRateParameters GetMTGeneratorByRateParam ();
    GeneratorByMovesMetaParams GetByMovesMetaParams ();
    SpawnableElement[] GetSpawnableElementsToGenerate ();
    IGPElementsGenerator GetAfterListGenerator ();

}
