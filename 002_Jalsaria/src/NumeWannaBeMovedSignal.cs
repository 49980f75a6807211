/*
 * Strange signal carrying a MovingNumeTO to the move handling.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class NumeWannaBeMovedSignal : Signal<MovingNumeTO>
{
}
