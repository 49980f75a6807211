/*
 * Signal carrying the AFKSeverity reached while the player stays idle.
 */
using strange.extensions.signal.impl;

public class PlayerAFKdDDSignal : Signal<AFKSeverity> {
}
