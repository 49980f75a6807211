using UnityEngine;

/// <summary>
/// A selfie cut-out in the scene. Its ID comes from the GameObject name (TappoIDsBijector).
/// </summary>
public class Tappo : MonoBehaviour, ITappo {

	/// <summary>
	/// Smallest scale the webcam picture may take behind this cut-out.
	/// </summary>
	public float webcamMinScale = 1f;

	public TappoID GetID() {
		return this.GetTappoIdByObject();
	}

	public void Enable() {
		gameObject.SetActive(true);
	}

	public void Disable() {
		gameObject.SetActive(false);
	}

	public bool IsActive() {
		return gameObject.activeSelf;
	}

	public float GetWebcamMinScale() {
		return webcamMinScale;
	}
}
