/*
 * Parameterless signal; it carries no data, only the fact that it was dispatched.
 */
using strange.extensions.signal.impl;

public class TutorialEndedDDDSignal : Signal
{
}
