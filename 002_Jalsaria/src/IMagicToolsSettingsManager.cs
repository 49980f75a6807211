/*
 * Adds generator initialization and per-tool spawn rates to the magic tool settings.
 */
using ObreMex.Utils.Random;

public interface IMagicToolsSettingsManager : IMagicToolsSettings {

    void InitializeGenerator ();
	SpawnRate<IDMagicTools>[] GetMTSpawnRates ();

}
