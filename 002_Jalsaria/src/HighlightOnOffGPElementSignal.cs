/*
 * Signal carrying the gameplay elements to highlight and whether highlighting is switched on.
 */
using strange.extensions.signal.impl;

public class HighlightOnOffGPElementSignal : Signal<GameplayElement[], bool> {
}
