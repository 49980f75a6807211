/*
 * Signal carrying an IDCharacters value and a bool, in that order.
 */
using strange.extensions.signal.impl;

public class InitializeBraretraSelfieDDDSignal : Signal<IDCharacters, bool>
{
}
