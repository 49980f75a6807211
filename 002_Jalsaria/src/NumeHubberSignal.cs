/*
 * Strange signal carrying a MovingNumeTO to NumeHubberCommand's routing.
 */
using strange.extensions.signal.impl;
using UnityEngine;


public class NumeHubberSignal : Signal<MovingNumeTO>
{
}
