/*
 * Parameterless signal StartTurnCommand dispatches once the player's gate element is ready.
 */
using strange.extensions.signal.impl;

public class PlayerCanMakeAMoveFromNowDDDSignal : Signal {
}
