/// <summary>
/// A selfie cut-out, where the webcam picture shows through.
/// </summary>
public interface ITappo {
	TappoID GetID();
	void Enable();
	void Disable();
	bool IsActive();
	float GetWebcamMinScale();
}
