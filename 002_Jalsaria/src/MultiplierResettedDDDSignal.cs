/*
 * Signal carrying only the side index, dispatched after that side's color and factor are reset.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class MultiplierResettedDDDSignal : Signal<int>
{

}
