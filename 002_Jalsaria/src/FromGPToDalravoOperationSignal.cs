/*
 * Signal with two payloads: an IDCharacters value and a LevelPlayedProgressInfoTO.
 */
using strange.extensions.signal.impl;


public class FromGPToDalravoOperationSignal : Signal<IDCharacters, LevelPlayedProgressInfoTO>
{}
