/*
 * Parameterless signal asking for moves mode in the gameplay scene.
 */
using strange.extensions.signal.impl;

public class SetGPMovesModeInSceneDDDSignal : Signal
{
}
