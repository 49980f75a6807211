/*
 * Parameterless signal that GoOnWithTheGameCommand dispatches from its completion callback.
 */
using strange.extensions.signal.impl;

public class GoToNodoDecisionaleFineTurnSignal : Signal{}
