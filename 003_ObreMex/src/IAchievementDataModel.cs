/// <summary>
/// The achievement data fetched from the platform's game service.
/// </summary>
public interface IAchievementDataModel {
	void SaveData();
	bool dataSaved();
}
