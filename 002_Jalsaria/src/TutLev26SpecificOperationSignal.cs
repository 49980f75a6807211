/*
 * Parameterless signal that TutLev26SpecificOperationView returns as its specific operation.
 */
using strange.extensions.signal.impl;

public class TutLev26SpecificOperationSignal : Signal
{
}
