/*
 * Strange signal carrying a Transform payload.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class NumeTransferredSTMSignal : Signal<Transform>
{
}
