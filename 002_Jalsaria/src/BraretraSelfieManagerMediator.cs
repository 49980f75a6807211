/*
 * Connects three signals to BraretraSelfieManagerView, so each signal forwards to one view call.
 * On registration it initialises the view and subscribes the handlers, and on removal it
 * unsubscribes the same three. The initialise signal carries the boss ID and the flag that is
 * passed to ComingFromGP.
 */
using strange.extensions.mediation.impl;


/// <summary>
/// Mediator che si occupa del selfie
/// </summary>
public class BraretraSelfieManagerMediator : Mediator {
	[Inject]
	public BraretraSelfieManagerView braretraSelfieManagerView { get; set; }


	[Inject]
	public InitializeBraretraSelfieDDDSignal initializeBraretraSelfieDddSignal { get; set; }


	[Inject]
	public DisableSelfieWebCamDDDSignal disableSelfieWebCamDddSignal { get; set; }


	[Inject]
	public BraretraShooterGoBackDDDSignal braretraShooterGoBackDDDSignal { get; set; }

	public override void OnRegister() {
		// The view is initialised before any listener is attached, so no handler can reach the
		// view before Init has run.
		braretraSelfieManagerView.Init();

		initializeBraretraSelfieDddSignal.AddListener(SetSelfie);
		disableSelfieWebCamDddSignal.AddListener(DisableCamera);
		braretraShooterGoBackDDDSignal.AddListener(GoBack);
	}

	public override void OnRemove() {
		// These removals must match the OnRegister additions one for one; otherwise the signals
		// keep references to this mediator's handlers.
		initializeBraretraSelfieDddSignal.RemoveListener(SetSelfie);
		disableSelfieWebCamDddSignal.RemoveListener(DisableCamera);
		braretraShooterGoBackDDDSignal.RemoveListener(GoBack);
	}


	/// <summary>
	/// Imposta la selfie per un personaggio
	/// </summary>
	/// <param name="idBoss"></param>
	/// <param name="comingFromGP"></param>
	private void SetSelfie(IDCharacters idBoss, bool comingFromGP) {
		// The flag is applied through ComingFromGP before SetSelfie is called on its result, and
		// the flow starts only after both calls.
		braretraSelfieManagerView.ComingFromGP(comingFromGP).SetSelfie(idBoss);
		braretraSelfieManagerView.StartSelfieFlow();
	}

	/// <summary>
	/// Disabilita la webcam
	/// </summary>
	private void DisableCamera() {
		braretraSelfieManagerView.DisableCamera();
	}

	private void GoBack() {
		braretraSelfieManagerView.GoBack();
	}
}
