/*
 * Signal with no payload, declared for triggering the CNT number animation.
 */
using strange.extensions.signal.impl;

public class CNTNumeAnimationSignal : Signal {}
