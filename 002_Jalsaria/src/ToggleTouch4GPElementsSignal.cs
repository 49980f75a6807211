/*
 * Signal carrying gameplay elements and the touch state to apply to each of them.
 */
using strange.extensions.signal.impl;

public class ToggleTouch4GPElementsSignal : Signal<GameplayElement[], ToggleState> {
}
