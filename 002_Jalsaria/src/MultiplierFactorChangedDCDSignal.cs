/*
 * Signal carrying a MultiplierInfoTO that is dispatched after a side's factor changes.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class MultiplierFactorChangedDCDSignal : Signal<MultiplierInfoTO>
{

}
