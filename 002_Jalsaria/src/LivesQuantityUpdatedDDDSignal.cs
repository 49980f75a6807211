/*
 * Carries the new lives count, which LivesQuantityMediator displays on each dispatch.
 */
using strange.extensions.signal.impl;

public class LivesQuantityUpdatedDDDSignal : Signal<int>
{

}
