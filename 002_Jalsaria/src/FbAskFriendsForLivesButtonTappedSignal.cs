/*
 * Parameterless signal; dispatching it passes no data to its listeners or bound command.
 */
using strange.extensions.signal.impl;

public class FbAskFriendsForLivesButtonTappedSignal : Signal
{
}
