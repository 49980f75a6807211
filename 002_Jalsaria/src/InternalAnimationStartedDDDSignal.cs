/*
 * Strange signal dispatching the IDAnimations id of an animation that has started.
 */
using strange.extensions.signal.impl;


public class InternalAnimationStartedDDDSignal : Signal<IDAnimations> {




	public InternalAnimationStartedDDDSignal () : base () {

	}

}
