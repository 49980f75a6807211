/*
 * Empty signal that runs TimerAndLivesInitializerCommand to rebuild the timer and lives.
 */
using strange.extensions.signal.impl;

public class TimerAndLivesInitializerSignal : Signal
{
}
