/// <summary>
/// The player's progress on each level of the map, kept on disk.
/// </summary>
public interface ITrippyLevelProgressModel
{
	/// <summary>
	/// The level currently to play: the last one set as Pln_Playable.
	/// </summary>
	int CtpLevelNumber { get; }

	LevelResultInfo GetLevelProgressInfo (int levelNumber);
	void SetLevelProgressInfo (LevelResultInfo levelResultInfo);
	void SaveOnDisk ();
	void InitializeFromDisk ();
}
