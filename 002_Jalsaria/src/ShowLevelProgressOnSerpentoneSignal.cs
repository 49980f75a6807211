/*
 * Signal with one LevelPlayedProgressInfoTO payload, dispatched by the SERPENTONE transition
 * commands.
 */
using strange.extensions.signal.impl;


public class ShowLevelProgressOnSerpentoneSignal : Signal<LevelPlayedProgressInfoTO>
{
}
