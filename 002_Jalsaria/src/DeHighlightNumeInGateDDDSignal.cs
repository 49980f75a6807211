/*
 * Parameterless signal; GateNumeHighlighterMediator calls DeHighlight on its view when it fires.
 */
using strange.extensions.signal.impl;

public class DeHighlightNumeInGateDDDSignal : Signal
{
}
