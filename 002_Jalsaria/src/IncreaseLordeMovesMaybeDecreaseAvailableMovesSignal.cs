/*
 * Declares a strange signal that passes one bool to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class IncreaseLordeMovesMaybeDecreaseAvailableMovesSignal : Signal<bool>
{
}
