using UnityEngine;

/// <summary>
/// A selfie sticker in the scene. Its ID comes from the GameObject name (StickerIDsBijector). The
/// flags say whether the player's gestures may move, rotate and scale it.
/// </summary>
public class Sticker : MonoBehaviour, ISticker {

	public bool canDrag = true;
	public bool canRotate = true;
	public bool canScale = true;

	public StickerID GetID() {
		return this.GetStickerIdByObject();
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

	public void EnableDrag() {
		canDrag = true;
	}

	public void DisableDrag() {
		canDrag = false;
	}

	public void EnableRotation() {
		canRotate = true;
	}

	public void DisableRotation() {
		canRotate = false;
	}

	public void EnableScale() {
		canScale = true;
	}

	public void DisableScale() {
		canScale = false;
	}
}
