/// <summary>
/// A selfie sticker, which the player may drag, rotate and scale while shooting.
/// </summary>
public interface ISticker {
	StickerID GetID();
	void Enable();
	void Disable();
	bool IsActive();
	void EnableDrag();
	void DisableDrag();
	void EnableRotation();
	void DisableRotation();
	void EnableScale();
	void DisableScale();
}
