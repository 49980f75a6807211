using System.Collections.Generic;
using Prime31;

/// <summary>
/// The achievement data fetched from Google Play Game Services.
/// </summary>
public interface IAchievementDataModel_Android : IAchievementDataModel {
	List<GPGAchievementMetadata> GetData();
}
