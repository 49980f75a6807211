using strange.extensions.signal.impl;

/// <summary>
/// Sent by PowersContainerView just before it destroys an emptied container.
/// </summary>
public class PowersContainerDestroyedDDDSignal : Signal {}
