/*
 * Strange signal dispatching the IDAnimations id of an animation that has ended.
 */
using strange.extensions.signal.impl;

public class InternalAnimationEndedDDDSignal : Signal<IDAnimations> {




	public InternalAnimationEndedDDDSignal () : base () {

	}

}
