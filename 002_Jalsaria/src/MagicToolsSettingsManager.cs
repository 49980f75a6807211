/*
 * Keeps the set of magic tools that may spawn and their spawn rates in a SpawnRatesManager, and
 * hands the rate array to the generator. The constructor fills the default set, so a new instance
 * already has nine tools active. Activation, deactivation and reset change that set, and the
 * generator takes its rate array in Initialize, which InitializeGenerator triggers.
 */
using strange.extensions.context.api;
using ObreMex.Utils.Random;

public class MagicToolsSettingsManager : IMagicToolsSettings, IMagicToolsSettingsManager {

    #region INITIALIZATION

    SpawnRatesManager<IDMagicTools> spawnRatesManager = new SpawnRatesManager<IDMagicTools>();

    [Inject]
    public IMagicToolsGenerator magicToolsGenerator { get; set; }

    /// <summary>
    /// The default set is filled here rather than after injection, because it needs no injected
    /// service.
    /// </summary>
    public MagicToolsSettingsManager()
    {
        this.MtsDefaultSet();
    }

    /// <summary>
    /// The generator reads GetMTSpawnRates inside Initialize, so the tool set in place at this call
    /// is the one it caches.
    /// </summary>
    public void InitializeGenerator()
    {
        this.magicToolsGenerator.Initialize();
    }


    #endregion
    #region PUBLIC METHODS

    public void ActiveSingleMT(IDMagicTools idMt)
    {
        // With no rate given, the tool gets whatever rate SpawnRatesManager.AddElement applies by
        // default.
        this.spawnRatesManager.AddElement(idMt);
    }

    public void ActiveSingleMT(IDMagicTools idMt, float spawnRate)
    {
        this.spawnRatesManager.AddElement(idMt, spawnRate);
    }

    public void ActiveMTs(params IDMagicTools[] idMts)
    {
        foreach (var mt in idMts)
        {
            this.ActiveSingleMT(mt);
        }
    }

    public void DeactiveSingleMT(IDMagicTools idMt)
    {
        this.spawnRatesManager.RemoveElement(idMt);
    }

    public void DeactiveAllMTs()
    {
        this.spawnRatesManager.RemoveAllElements();	
    }

    /// <summary>
    /// Clearing first drops tools activated since construction, so only the nine defaults remain.
    /// </summary>
    public void ResetAsDefaultValues()
    {
        this.spawnRatesManager.RemoveAllElements();
        this.MtsDefaultSet();	
    }

    /// <summary>
    /// FREEZE_ONE_NUME and FREEZE_SIDE are not in the default set, though they have spawn rules.
    /// </summary>
    private void MtsDefaultSet()
    {
        this.spawnRatesManager.AddElement(IDMagicTools.PAINTBRUSH);
        this.spawnRatesManager.AddElement(IDMagicTools.DICE);
        this.spawnRatesManager.AddElement(IDMagicTools.BALLOON);
        this.spawnRatesManager.AddElement(IDMagicTools.HOT_AIR_BALLOON);
        this.spawnRatesManager.AddElement(IDMagicTools.BOOMERANG);
        this.spawnRatesManager.AddElement(IDMagicTools.CLAW);
        this.spawnRatesManager.AddElement(IDMagicTools.SWAPPER);
        this.spawnRatesManager.AddElement(IDMagicTools.SUPER_DICE);
        this.spawnRatesManager.AddElement(IDMagicTools.SUPER_PAINTBRUSH);

    }

    #endregion
    #region IMTSettings METHODS

    public SpawnRate<IDMagicTools>[] GetMTSpawnRates()
    {
        return this.spawnRatesManager.GetSpawnRates();
    }

    #endregion
}
