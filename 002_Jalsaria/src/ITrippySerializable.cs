/// <summary>
/// A model kept on disk: read back at start, saved on change.
/// </summary>
public interface ITrippySerializable {
	void InitializeFromDisk();
	void StoreChanges();
}
