/*
 * Parameterless signal that carries back-button presses from the checker view to the listener
 * mediator.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class AndroidBackButtonPressedDDDSignal : Signal
{

}
