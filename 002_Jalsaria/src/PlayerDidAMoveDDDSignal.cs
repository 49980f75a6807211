/*
 * Parameterless signal that GoOnWithTheGameCommand dispatches when the current player is PLAYER.
 */
using strange.extensions.signal.impl;

public class PlayerDidAMoveDDDSignal : Signal{}
