/*
 * Caches the achievement metadata list fetched from Play Game Services and records whether any
 * fetch has returned a non-null list; GetData returns whatever the last SaveData stored.
 */
using System.Collections.Generic;

using Prime31;

public class AchievementDataModel_Android : IAchievementDataModel, IAchievementDataModel_Android {

	private List<GPGAchievementMetadata> achievementData;
	private bool dataIsSaved;

	public void SaveData() {
		achievementData = PlayGameServices.getAllAchievementMetadata();
		// A null result leaves dataIsSaved as it was, so once true it stays true even after a
		// later fetch stores null.
		if (achievementData != null) {
			dataIsSaved = true;
		}
	}

	public List<GPGAchievementMetadata> GetData() {
		return achievementData;
	}

	public bool dataSaved() {
		return dataIsSaved;
	}
}
