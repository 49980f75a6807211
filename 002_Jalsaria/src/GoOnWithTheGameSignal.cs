/*
 * Signal carrying a GoOnWithTheGameTO with the last move's origin and flag.
 */
using strange.extensions.signal.impl;

public class GoOnWithTheGameSignal : Signal <GoOnWithTheGameTO>{}
