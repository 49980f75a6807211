/*
 * Parameterless signal that makes the box highlight view hide every outline.
 */
using strange.extensions.signal.impl;

public class DeHighlightAllBoxesDDDSignal : Signal
{
}
