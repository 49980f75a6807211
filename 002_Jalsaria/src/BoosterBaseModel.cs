/*
 * Persistent booster counter. Every write through the `boosterQuantity` property saves the value
 * under `storageKey` and dispatches two signals: the type-specific `T` with the new count, and the
 * shared `BoosterQuantityUpdatedDDDSignal` with the booster id and count. A subclass provides
 * `boosterId`, the signal, `storageKey` and `initialQuantity`. The injected shared signal must be
 * present before any write.
 */
using UnityEngine;
using ObreMex.Persistence;
using strange.extensions.injector.api;
using strange.framework.api;
using strange.extensions.signal.impl;

public class BoosterBaseModel<T> : ITrippySerializable, IBoosterModel where T : Signal<int> {
	protected IDBoosterInGp boosterId;
	protected T boosterQuantityUpdatedDDDSignal;
	protected string storageKey;
    protected int initialQuantity;
	private int _boosterQuantity = 0;

    private int boosterQuantity {
		// The setter saves and dispatches on every assignment, even when the value is unchanged.
		// `++`, `--` and `+=` each cause exactly one save and two dispatches.
		set {
			_boosterQuantity = value;
			StoreChanges();
			boosterQuantityUpdatedDDDSignal.Dispatch(value);
			boosterQuantityUpdatedDddSignal.Dispatch(boosterId, value);
		}

		get {
			return _boosterQuantity;
		}
	}

	public BoosterBaseModel() {
	}
		
	public void DecreaseBoosterQuantity() {
		// The count never drops below zero here. At zero, the call does nothing: no save and no
		// signal.
		if (boosterQuantity > 0) {
			boosterQuantity--;
		}
	}

	public void IncreaseBoosterQuantity() {
		boosterQuantity++;
	}

	public void IncreaseBoosterQuantity(int quantity) {
		boosterQuantity += quantity;
	}

	public void SetBoosterQuantity(int quantity) {
		boosterQuantity = quantity;
	}

	public int GetBoosterQuantity() {
		return boosterQuantity;
	}

	public void InitializeFromDisk() {
		int storedQuantity;

		// A loaded value goes through the setter, so it is saved again and broadcast to listeners.
		bool foundOnDisk = DeepSaver.Load<int>(out storedQuantity, storageKey);

		if (foundOnDisk) {
            boosterQuantity = storedQuantity;
		} else {
            NoDataOnDisk();
		}
	}

	public void StoreChanges() { 
		DeepSaver.Save(boosterQuantity, storageKey);
	}

	/// <summary>
	/// Re-broadcasts the current count without saving it.
	/// </summary>
	public void DispatchCurrentQuantity() {
		boosterQuantityUpdatedDDDSignal.Dispatch(boosterQuantity);
		boosterQuantityUpdatedDddSignal.Dispatch(boosterId, boosterQuantity);
	}

	public IDBoosterInGp GetBoosterId() {
		return boosterId;
	}

    private void NoDataOnDisk() {
        bool gameOpenedForTheFirstTime;
        // If the "firstappopening" flag is stored as true, the count starts at `initialQuantity`;
        // if stored as false, it starts at 0. If the flag is absent, the field stays 0 and no save
        // or signal happens.
        if (DeepSaver.Load<bool>(out gameOpenedForTheFirstTime, "firstappopening")) {
            if (gameOpenedForTheFirstTime) {
                boosterQuantity = initialQuantity;
            } else {
                boosterQuantity = 0;
            }
        }
    }

	[Inject]
	public BoosterQuantityUpdatedDDDSignal boosterQuantityUpdatedDddSignal { get; set; }
}
