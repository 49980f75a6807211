/*
 * Handles a denied camera permission by dispatching the path of the no-camera-permission panel to
 * be shown.
 */
using UnityEngine;
using strange.extensions.command.impl;


public class CameraPermissionDeniedCommand : Command {

	[Inject]
	public ShowPanelSignal showPanelSignal {get;set;}

	public override void Execute ()
	{
		showPanelSignal.Dispatch("UnatantumPanels/OtherPanels/NO_CAMERA_PERMISSION_PANEL");
	}
}
