using Prime31;
using strange.extensions.command.impl;
using UnityEngine;


public class AchieveAchievement_Android_Command : Command {

	private AchievementInfoObject achiInfoObj;
	private string achievemIDStore;

	[Inject]
	public IDAchievements idAchievement { get; set; }

	[Inject]
	public IAchievementDataModel_Android achievementDataModel_Android { get; set; }	

	/// <summary>
	/// Runs after injection, so idAchievement is set. An id missing from AchieveInfoTable leaves
	/// achiInfoObj null, and the next line throws.
	/// </summary>
	[PostConstruct]
	public void Postor() {

		AchievementsBijector.AchieveInfoTable.TryGetValue(idAchievement, out achiInfoObj);
		achievemIDStore = achiInfoObj.getIDStore();
	}

	/// <summary>
	/// The achieved flag is saved locally first. Reporting is tried only until a success event has
	/// been saved.
	/// </summary>
	public override void Execute() {

		if (!achiInfoObj.isItAchieved()) {
			achiInfoObj.saveItWasAchieved();
		}

		if (!achiInfoObj.isItReported()) {
			UnlockAchievement();
		}
	}

	private void UnlockAchievement()
	{
		// Subscribes on each call. The handler checks achievementId, so only a success event for
		// this achievement marks it reported. On failure nothing is saved, and a
		// later run tries again.
		GPGManager.unlockAchievementSucceededEvent += UnlockAchievementSucceeded;
		PlayGameServices.unlockAchievement(achievemIDStore, true);
	}

	private void UnlockAchievementSucceeded( string achievementId, bool newly ) {
		if (achievementId != achievemIDStore) {
			return;
		}
		GPGManager.unlockAchievementSucceededEvent -= UnlockAchievementSucceeded;
		achiInfoObj.saveItWasReported();
	}
}
