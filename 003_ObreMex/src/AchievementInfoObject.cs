/*
 * Holds one achievement's store id, optional settings for its kind, and its achieved and reported
 * flags. The constructor loads both flags through DeepSaver, in region "AchievementSystem_Region",
 * under keys made from the id plus "_Achieved" or "_ToastShowed". The save methods write true to
 * the same keys, so the flags carry over between runs, and this class only ever moves them from
 * false to true. The Set methods return this, so they can be chained after construction.
 */
using System;
using ObreMex.Persistence;
using UnityEngine;

public class AchievementInfoObject {

	private string idStore;

	private bool isSpectrumAchievement = false;
	private float spectrumRoof;

	private bool isAchievedAfterLevelPassed = false;
	private int levelAfterWhichAchieved;

	private bool wasAchieved;
	private bool wasReported;

	//rendere persistente e caricare al momento
	public AchievementInfoObject (string idStore) {
		this.idStore = idStore;
		initVarsFromDisk(idStore);
	}

	void initVarsFromDisk(string idStore) {
		bool _wasAchieved = false;
		string fileAchieved = idStore + "_Achieved";
		// The return value of Load is not acted on; the flag takes whatever Load writes to the out
		// variable.
		if( DeepSaver.Load(out _wasAchieved, fileAchieved, "AchievementSystem_Region") ) {
		}
		wasAchieved = _wasAchieved;

		bool _wasReported = false;
		string fileReported = idStore + "_ToastShowed";
		if( DeepSaver.Load(out _wasReported, fileReported, "AchievementSystem_Region") ) {
		}
		wasReported = _wasReported;
	}
	
	public string getIDStore() {
		return idStore;
	}

	#region SPECTRUM_ACHIEVEMENT

	public AchievementInfoObject SetAsSpectrum(float roof) {
		isSpectrumAchievement = true;
		spectrumRoof = roof;
		return this;
	}

	public bool isSpectrum() {
		return isSpectrumAchievement;
	}

	public float GetSpectrumRoof() {
		// On an achievement not marked by SetAsSpectrum this throws instead of returning the
		// default roof.
		if( !isSpectrumAchievement ) {
			throw new Exception(
				"This is a binay achievement, you cannot request spectrum roof on non-spectrum achievements.");
		}
		return spectrumRoof;
	}

	#endregion

	#region ACHIEVED_AFTER_LEVEL

	public AchievementInfoObject SetAsAchievedAfterLevel(int level) {
		isAchievedAfterLevelPassed = true;
		levelAfterWhichAchieved = level;
		return this;
	}

	public bool isToAchieveAfterLevelPassed() {
		return isAchievedAfterLevelPassed;
	}

	public int getLevelToPassToAchieveIt() {
		// Returns 0 when the achievement is not level-based, so 0 also stands for "no level".
		int level = 0;
		if( isAchievedAfterLevelPassed ) {
			level = levelAfterWhichAchieved;
		}
		return level;
	}

	#endregion

	#region ACHIEVEMENT_PERSISTENCE_LOGIC

	public void saveItWasAchieved() {
		wasAchieved = true;
		DeepSaver.Save<bool>(true, idStore + "_Achieved", "AchievementSystem_Region");
	}

	public void saveItWasReported() {
		wasReported = true;
		DeepSaver.Save<bool>(true, idStore + "_ToastShowed", "AchievementSystem_Region");
	}

	public bool isItAchieved() {
		return wasAchieved;
	}

	public bool isItReported() {
		return wasReported;
	}

	#endregion
}
