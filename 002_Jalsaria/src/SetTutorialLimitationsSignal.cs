/*
 * Carries the set of gameplay elements that stay interactive, the type
 * SetTutorialLimitationCommand injects.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class SetTutorialLimitationsSignal : Signal<HashSet<GameplayElement>>
{

}
