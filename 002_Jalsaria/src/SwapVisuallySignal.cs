/*
 * Strange signal carrying the target Transform for a visual swap.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class SwapVisuallySignal : Signal<Transform>
{
}
