/*
 * Signal carrying one gameplay element and the touch state to apply to it.
 */
using strange.extensions.signal.impl;

public class ToggleTouch4SingleGPElementSignal : Signal<GameplayElement, ToggleState> {
}
