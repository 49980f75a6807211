/*
 * TimerLivesModel.stop dispatches this; it is bound as a cross-context singleton.
 */
using strange.extensions.signal.impl;

public class TimerStoppedDDDSignal : Signal{
}
