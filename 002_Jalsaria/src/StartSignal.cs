using strange.extensions.signal.impl;

/// <summary>
/// Dispatched by a context when it launches.
/// </summary>
public class StartSignal : Signal
{
}
