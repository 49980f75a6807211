/*
 * Routes shake requests to CameraShakerView. A level start caches the camera and its resting
 * position, and a boss power throw shakes it with the boss settings. Any ShakeCameraDDDSignal
 * shakes it with that signal's own settings, and the end of the attack-to-boss animation tweens
 * the camera back. Each listener added in OnRegister is removed in OnRemove.
 */
using strange.extensions.mediation.impl;

public class CameraShakerMediator : Mediator {
	private AttackToBossFeedbackHandlerView attackToBossFeedbackHandlerView;

    public CameraShakerMediator() {
	}

	#region EXTERNALS

    [Inject]
	public CameraShakerView   cameraShakerView { get; set; }

	//external
	[Inject]
	public LevelStartedDDDSignal   levelStartedDddSignal { get; set; }

	[Inject]
	public BossPowerThrownedDDDSignal   BossPowerThrownedDDDSignal { get; set; }

	[Inject]
	public ShakeCameraDDDSignal   shakeCameraDddSignal { get; set; }

	[Inject]
	public InternalAnimationStartedDDDSignal   internalAnimationStartedDDDSignal { get; set; }

	[Inject]
	public InternalAnimationEndedDDDSignal   internalAnimationEndedDDDSignal { get; set; }

	#endregion

	public override void OnRegister()
	{
        cameraShakerView.init();
		levelStartedDddSignal.AddListener(onLevelStarted);
		BossPowerThrownedDDDSignal.AddListener(onBossPowerThrowned);
		shakeCameraDddSignal.AddListener(ShakeCamera);
		internalAnimationStartedDDDSignal.AddListener(onAnimStarted);
		internalAnimationEndedDDDSignal.AddListener(onAnimEnded);
	}

	public override void OnRemove()
	{
		levelStartedDddSignal.RemoveListener(onLevelStarted);
		BossPowerThrownedDDDSignal.RemoveListener(onBossPowerThrowned);
		shakeCameraDddSignal.RemoveListener(ShakeCamera);
		internalAnimationStartedDDDSignal.RemoveListener(onAnimStarted);
		internalAnimationEndedDDDSignal.RemoveListener(onAnimEnded);
    }

    private void onLevelStarted() {
        cameraShakerView.InitOperations();
    }

    private void onBossPowerThrowned() {
		// The boss shake is rebuilt from the view's current inspector values before each use, so
		// values changed at runtime take effect on the next throw.
		cameraShakerView.assignBossFeedShake();
		cameraShakerView.ShakeCamera(cameraShakerView.bossFeedShake);
	}

    private void ShakeCamera(ShakeCameraConf conf) {
        cameraShakerView.ShakeCamera(conf);
    }

	private void onAnimStarted(IDAnimations idAnim) {

	}

	private void onAnimEnded(IDAnimations idAnim) {
		// Only the end of this animation moves the camera back; other animations leave it wherever
		// the shake left it.
		if (idAnim == IDAnimations.A10_ATTACK_TO_BOSS_ANIM)
		{
			cameraShakerView.restoreCameraPosition();
		}
	}
}
