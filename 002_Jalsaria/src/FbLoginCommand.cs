/*
 * Runs the Facebook login as a retained command. It shows the connection panel unless it is
 * already in the scene, signals the start, and after half a second calls FbManager.Login. Success
 * grants a one-time diamond gift and signals success; failure signals and tracks the error
 * message. Both paths release the command.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using ObreMex.Persistence;
using ObreMex.SuperInvoke;

public class FbLoginCommand : Command
{
	private bool isRetained;
	private static bool isLoginPanelInScene;
	
	[Inject]
	public IDiamondsModel diamondsModel { get; set; }

	[Inject]
	public ShowPanelSignal showPanelSignal { get; set; }

	[Inject]
	public FbLoginStartedDDDSignal fbLoginStartedDddSignal { get; set; }

	[Inject]
	public FbLoginSuccessfullDDDSignal fbLoginSuccessfull { get; set; }

	[Inject]
	public FbLoginFailedDDDSignal fbLoginFailedDddSignal { get; set; }

	public override void Execute()
	{
		if (!FbConnectionPanelView.IsInScene)
		{
			showPanelSignal.Dispatch("UnatantumPanels/OtherPanels/FB_CONNECTION_PANEL_NOCU");
		}

		fbLoginStartedDddSignal.Dispatch();
		// Retain keeps the command alive past Execute until one of the login callbacks calls
		// Release.
		Retain();
		SuperInvoke.Run(() => FbManager.Login(LoginSuccess, LoginFailed), 0.5f);
	}

	private void LoginSuccess()
	{
		GrantFirstLoginGift();
		fbLoginSuccessfull.Dispatch();
		Release();
	}

	private void LoginFailed(string errorMsg)
	{
		fbLoginFailedDddSignal.Dispatch();
		TrackLoginFailed(errorMsg);
		Release();
	}

	private void TrackLoginFailed(string error)
	{
		var customData = new Dictionary<string, string>();
		customData.Add("Error message", error);
		TrackingManager.LogEventWithParams("Facebook login failed", customData);
	}

	private void GrantFirstLoginGift()
	{
		// The gift is granted when no flag is saved or the saved flag is false, and the flag is
		// then stored, so the 20 diamonds are deposited only once per save store.
		if (!DeepSaver.Load(out bool wasGranted, "firstlogingiftgranted", "fbregion") || !wasGranted)
		{
			diamondsModel.Deposit(20);
			DeepSaver.Save<bool>(true, "firstlogingiftgranted", "fbregion");
		}
	}
}
