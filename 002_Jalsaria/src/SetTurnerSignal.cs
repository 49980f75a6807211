/*
 * Signal that carries one IDTurner value to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class SetTurnerSignal : Signal<IDTurner> {
}
