/// <summary>
/// A magic tool generator that generates directly or from a cache that can be full.
/// </summary>
public interface IMagicToolsGenerator {

    void Initialize();
    bool TryGenerate ();
    bool IsCacheFull ();
    bool TryGenerateFromCache ();
	
}
