/*
 * Strange signal carrying a GameColors value and an int.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class NumeAnimCollectFinishedAndQntUpdatedDDDSignal : Signal<GameColors, int>
{
}
