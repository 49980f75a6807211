/*
 * Specializes `UpgradeBase` with its own level signal and the storage key "upparti01lato".
 */
using UnityEngine;
using ObreMex.Persistence;
using strange.extensions.injector.api;

public class Parti01LatoUpgradeModel : UpgradeBase<Parti01LatoLevelPowerIncreasedDDDSignal>, ITrippySerializable, IParti01LatoUpgradeModel {
    
    [Inject]
    public Parti01LatoLevelPowerIncreasedDDDSignal parti01LatoLevelPowerIncreasedDDD { get; set; }

    /// <summary>
    /// This runs after injection, so the injected signal is already set when it is copied into the
    /// base field.
    /// </summary>
    [PostConstruct]
    public void postCostruct() {
        upgradeLevelPowerIncreasedDDDSignal = parti01LatoLevelPowerIncreasedDDD;
        storageKey = "upparti01lato";
    }
}
