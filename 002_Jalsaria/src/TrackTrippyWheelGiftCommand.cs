/*
 * Logs a "Trippy Wheel spin" analytics event whose single Gift parameter is the injected gift's
 * enum name.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

public class TrackTrippyWheelGiftCommand : Command
{
	[Inject]
	public IDWheelGift idGiftToGrant { get; set; }

	public override void Execute ()
	{	
		Dictionary<string, string> analyticsParams = new Dictionary<string, string>();
		analyticsParams.Add ("Gift", idGiftToGrant.ToString());
		TrackingManager.LogEventWithParams ("Trippy Wheel spin", analyticsParams);
	}
}
