/*
 * StrangeIoC signal carrying one string, a reward panel's name.
 */
using System;
using UnityEngine;

public class PanelShowerAfterRPDDDSignal : strange.extensions.signal.impl.Signal<String>
{

}
