using ObreMex.Utils.Networking;
using strange.extensions.mediation.impl;

/// <summary>
/// Mediated by CrossCStuffContext (NetworkBindings). Sits beside the InternetCheckerRawWWW of the shared root
/// and starts its cyclic check when the app starts, so the connection state is known and its listeners hear it.
/// </summary>
public class AppInitsWInternetView : View
{
	public float checkRateInSeconds = 30f;

	protected override void Start()
	{
		base.Start();
		InternetCheckerRawWWW.StartCyclicChecking(checkRateInSeconds);
	}
}
