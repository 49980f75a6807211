/*
 * Carries an int level number; both putter mediators react to it by spawning their objects.
 */
using strange.extensions.signal.impl;

public class SetTutorialLevelDDDSignal : Signal<int>{
}
