/*
 * Strange signal carrying a MovingNumeTO to the boxing handling.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class NumeWannaBeBoxedSignal : Signal<MovingNumeTO>
{
}
