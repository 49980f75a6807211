/*
 * Persistent max-lives cap. It starts at 5, and `LiftLives` raises it to 8, saving through the
 * property setter under "ltmaxLives".
 */
using UnityEngine;
using ObreMex.Persistence;

public class LiftLivesModel : ITrippySerializable, ILiftLivesModel {
    private const int MAX_LIVES = 5;
    private const int MAX_LIVES_AFTER_LIFT = 8;

    /// <summary>
    /// Every write saves, including the write made by loading from disk.
    /// </summary>
    private int _maxLives = MAX_LIVES;
    private int maxLives {
		set {
			_maxLives = value;
            StoreChanges();
        }
		get {
			return _maxLives;
		}
	}

    public int GetCurrentMaxLives() {
        return maxLives;
    }

    public int GetLiftMaxLives() {
        return MAX_LIVES_AFTER_LIFT;
    }

    public void LiftLives() {
        maxLives = MAX_LIVES_AFTER_LIFT;
    }

	public void InitializeFromDisk() {			
		int storedAmount;

		// When nothing is stored, the cap stays at 5 and nothing is saved.
		bool foundOnDisk = DeepSaver.Load<int>(out storedAmount, "ltmaxLives");

		if (foundOnDisk) {
			maxLives = storedAmount;
		}
	}

	public void StoreChanges() { 
        DeepSaver.Save(maxLives, "ltmaxLives");
	}


    /// <summary>
    /// True only when the cap equals 8. Any other stored value, such as 6, counts as not bought.
    /// </summary>
    public bool HasBeenBought() {
        return _maxLives == MAX_LIVES_AFTER_LIFT;
    }

}
