/*
 * Signal carrying an int, which TargetInGPManagerMediator treats as a level number.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class SetTargetInSceneDDDSignal : Signal<int>
{
	public SetTargetInSceneDDDSignal ()
	{
	}
}
