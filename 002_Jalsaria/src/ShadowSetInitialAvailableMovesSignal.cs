/*
 * Carries the starting number of moves for the level.
 */
using strange.extensions.signal.impl;

public class ShadowSetInitialAvailableMovesSignal : Signal<int> {
}
