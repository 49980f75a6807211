/*
 * Signal that carries a string and a GameColors value for a nume and box collision.
 */
using strange.extensions.signal.impl;

public class NumeWithBoxCollidedDDDSignal : Signal<string, GameColors>
{
}
