/*
 * Parameterless signal that DispatchAppropriateGameEventCommand sends on a TIME_RUN_OUT event.
 */
using strange.extensions.signal.impl;


public class TimeRunOutConsequencesSignal : Signal
{

}
