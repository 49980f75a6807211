/*
 * Parameterless signal that TutLev16SpecificOperationView returns as its specific operation.
 */
using strange.extensions.signal.impl;

public class TutLev16SpecificOperationSignal : Signal
{
}
