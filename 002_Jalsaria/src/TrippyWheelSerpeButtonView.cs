/*
 * Button whose tap dispatches the signal that shows the trippy wheel panel.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class TrippyWheelSerpeButtonView : View, IButton
{
	[Inject]
	public ShowTrippyWheelDynamicPanelSignal showTrippyWheelDynamicPanelSignal
	{
		get;
		set;
	}


	public void onTap()
	{
		showTrippyWheelDynamicPanelSignal.Dispatch ();
	}
}
