/*
 * Strange signal carrying a MovingNumeTO to the swap handling.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class NumeWannaBeSwappedSignal : Signal<MovingNumeTO>
{
}
