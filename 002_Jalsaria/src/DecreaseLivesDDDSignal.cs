/*
 * Parameterless signal with no payload and no members of its own.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class DecreaseLivesDDDSignal : Signal 
{
}
