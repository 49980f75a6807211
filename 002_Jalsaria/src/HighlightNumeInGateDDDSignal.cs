/*
 * Parameterless signal; GateNumeHighlighterMediator calls Highlight on its view when it fires.
 */
using strange.extensions.signal.impl;

public class HighlightNumeInGateDDDSignal : Signal
{
}
