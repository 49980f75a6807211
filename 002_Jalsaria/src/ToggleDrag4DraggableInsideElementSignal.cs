/*
 * Signal carrying a container element and whether dragging inside it is switched on.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class ToggleDrag4DraggableInsideElementSignal : Signal<GameplayElement, ToggleState> {
}
