/*
 * Booster model for the claw: PostConstructor fills the base model's id, update signal, storage
 * key "claw" and a starting quantity of 3.
 */
using strange.extensions.signal.impl;

public class ClawModel : BoosterBaseModel<ClawQuantityUpdatedDDDSignal>, IClawModel, ITrippySerializable {
    [Inject]
    public ClawQuantityUpdatedDDDSignal clawQuantityUpdatedDDDSignal { get; set; }

    [PostConstruct]
    public void PostConstructor() {
        boosterId = IDBoosterInGp.CLAW;
        boosterQuantityUpdatedDDDSignal = clawQuantityUpdatedDDDSignal;
        storageKey = "claw";
        initialQuantity = 3;
    }
}
