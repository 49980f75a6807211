/*
 * Holds public Facebook flags and a login wait time, plus an injected signal for adding a single
 * message.
 */
using strange.extensions.mediation.impl;


public class FbTuning : View
{
	public bool isLoggedIn;
	public bool successLogin;
	public bool receivedLifeMessage;
	public bool requestedLifeMessage;
	public float loginWaiting = 3;


	[Inject]
	public AddSingleMessageSignal addSingleMessageSignal { get; set; }
}
