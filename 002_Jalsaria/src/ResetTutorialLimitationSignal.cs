/*
 * Signal carrying a set of gameplay elements used when resetting tutorial limitations.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class ResetTutorialLimitationSignal : Signal<HashSet<GameplayElement>> {
}
