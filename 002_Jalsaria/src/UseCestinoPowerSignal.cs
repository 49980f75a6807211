/*
 * Carries the move's GoOnWithTheGameTO when a tile or nume goes into the cestino.
 */
using strange.extensions.signal.impl;

public class UseCestinoPowerSignal : Signal<GoOnWithTheGameTO> {}
