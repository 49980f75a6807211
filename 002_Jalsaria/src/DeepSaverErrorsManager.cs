using UnityEngine;
using ObreMex.Persistence;

/// <summary>
/// Listens to DeepSaver's error events for as long as it lives. A corrupted region file is deleted,
/// so the region starts again from its defaults and can be saved again; the other errors are only
/// logged, since the failed load or save already reports false to its caller.
/// </summary>
public class DeepSaverErrorsManager : MonoBehaviour {

	/// <summary>
	/// Must run before any region is created, so no error of the first loads is missed.
	/// </summary>
	public void Initialize() {
		DeepSaver.RegionCorrupted += OnRegionCorrupted;
		DeepSaver.ValueCorrupted += OnValueCorrupted;
		DeepSaver.InsufficientPermission += OnInsufficientPermission;
		DeepSaver.OperationFailed += OnOperationFailed;
	}

	void OnDestroy() {
		DeepSaver.RegionCorrupted -= OnRegionCorrupted;
		DeepSaver.ValueCorrupted -= OnValueCorrupted;
		DeepSaver.InsufficientPermission -= OnInsufficientPermission;
		DeepSaver.OperationFailed -= OnOperationFailed;
	}

	/// <summary>
	/// An unreadable region would fail every later load and save; deleting its values lets the
	/// game go on with defaults.
	/// </summary>
	private void OnRegionCorrupted(RegionCorruptedErrorEventArgs args) {
		Debug.LogError("DeepSaver: " + args.ErrorDescription + " (" + args.ErrorMessage + "); region reset");
		DeepSaver.DeleteRegionValues(args.RegionName);
	}

	/// <summary>
	/// Raised while the region is still being read, so the value is not deleted here: its loads
	/// fail, the caller keeps its default, and the next save of that key replaces it.
	/// </summary>
	private void OnValueCorrupted(ValueCorruptedErrorEventArgs args) {
		Debug.LogError("DeepSaver: " + args.ErrorDescription + " (" + args.ErrorMessage + ")");
	}

	private void OnInsufficientPermission(InsufficientPermissionErrorEventArg args) {
		Debug.LogError("DeepSaver: " + args.ErrorDescription + " (" + args.ErrorMessage + ")");
	}

	private void OnOperationFailed(OperationFailedErrorEventArgs args) {
		Debug.LogError("DeepSaver: " + args.ErrorDescription + " (" + args.ErrorMessage + ")");
	}
}
