/*
 * Declares a StrangeIoC signal whose dispatch carries one int value.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ShowPrePlayPanelDynamicSignal : Signal<int> {

}
