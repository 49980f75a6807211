/*
 * Signal carrying a MultiplierInfoTO that is dispatched after a side's color changes.
 */
using UnityEngine;
using strange.extensions.signal.impl;
public class MultiplierColorChangedDDDSignal : Signal<MultiplierInfoTO>
{

}
