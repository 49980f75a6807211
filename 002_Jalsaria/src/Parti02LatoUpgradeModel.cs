/*
 * Specializes `UpgradeBase` with its own level signal and the storage key "upparti02lato".
 */
using UnityEngine;
using ObreMex.Persistence;
using strange.extensions.injector.api;

public class Parti02LatoUpgradeModel : UpgradeBase<Parti02LatoLevelPowerIncreasedDDDSignal>, ITrippySerializable, IParti02LatoUpgradeModel {
    
    [Inject]
    public Parti02LatoLevelPowerIncreasedDDDSignal parti02LatoLevelPowerIncreasedDDDSignal { get; set; }

    /// <summary>
    /// This runs after injection, so the injected signal is already set when it is copied into the
    /// base field.
    /// </summary>
    [PostConstruct]
    public void postCostruct() {
        upgradeLevelPowerIncreasedDDDSignal = parti02LatoLevelPowerIncreasedDDDSignal;
        storageKey = "upparti02lato";
    }
}
