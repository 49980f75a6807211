/*
 * Strange signals for the panel stack: exit carries a panel name, entry carries the panel
 * Transform, and the other two carry nothing.
 */
using UnityEngine;
using strange.extensions.signal.impl;

#region panelStack

public class PanelExitedFromSceneDDDSignal : Signal<string>
{

}

public class PanelEnteredInSceneDDDSignal : Signal<Transform>
{
	
}

public class ThrowLastPanelEnteredDDDSignal : Signal
{
	
}

#endregion

#region noMorePanelInscene

public class NoMorePanelsInSceneDDDSignal : Signal
{
	
}

#endregion
