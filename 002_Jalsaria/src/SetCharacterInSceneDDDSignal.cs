/*
 * Signal carrying an IDCharacters value; it declares no members of its own.
 */
using strange.extensions.signal.impl;

public class SetCharacterInSceneDDDSignal : Signal<IDCharacters> {
}
