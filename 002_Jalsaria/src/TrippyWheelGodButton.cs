/*
 * Button view whose tap marks a wheel spin as available in the injected model.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class TrippyWheelGodButton : View, IButton {

	[Inject]
	public ITrippyWheelModel trippyWheelModel { get; set; }

	public TrippyWheelGodButton ()
	{
	}

	public void onTap ()
	{
		trippyWheelModel.SetSpinAvailable(true);
	}
	
}
