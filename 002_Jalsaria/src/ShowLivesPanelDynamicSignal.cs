/*
 * Parameterless StrangeIoC signal; it declares nothing beyond Signal.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ShowLivesPanelDynamicSignal : Signal
{ 

}
