/*
 * Shakes the main camera with DOTween and tweens it back to the local position recorded at level
 * start. InitOperations must run before ShakeCamera or restoreCameraPosition, because it sets the
 * camera they both use.
 */
using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CameraShakerView : View {

	Vector3 originCameraPosition;

	Camera mainCamera;
	[HideInInspector]
	public ShakeCameraConf bossFeedShake;

    public float DurationOnRestoreCameraPosition = 0.05f;

    [Header("Boss Attack params")]
    public float Boss_Duration = 0.4f;
	public float Boss_Strength = 5.7f;
	public int Boss_Vibrato = 50;
	public float Boss_Randomness = 60;

    public void init()
    {
		assignBossFeedShake();	 
	}

	public void assignBossFeedShake() {
		bossFeedShake = new ShakeCameraConf(Boss_Duration, Boss_Strength, Boss_Vibrato, Boss_Randomness);
	}

	public void InitOperations() {
        mainCamera = CameraHelper.getCamera ();
        originCameraPosition = mainCamera.transform.localPosition;
	}

	public void ShakeCamera(ShakeCameraConf conf) {
		// Any tween still running on the camera is completed first, so a new shake does not stack
		// on an unfinished one.
		mainCamera.DOComplete();
		mainCamera.DOShakePosition(conf.Duration, conf.Strength, conf.Vibrato, conf.Randomness);
	}

	public void restoreCameraPosition()
	{
		this.mainCamera.transform.DOLocalMove(originCameraPosition, DurationOnRestoreCameraPosition);
	}
}
