/*
 * Parameterless Strange signal that CommonPanelSpawnerView dispatches after showing a panel marked
 * as a buy panel.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class BuyPanelEnteredInSceneDDDSignal : Signal
{
	
}
