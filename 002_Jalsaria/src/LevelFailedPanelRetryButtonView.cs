/*
 * Retry button on the level-failed panel; a tap dispatches the parameterless
 * RetryButtonPressedDDDSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LevelFailedPanelRetryButtonView : View, IButton  {

	[Inject] public RetryButtonPressedDDDSignal retryButtonPressedDDDSignal { get; set; }

	public void onTap()
	{		
		retryButtonPressedDDDSignal.Dispatch();
	}
}
