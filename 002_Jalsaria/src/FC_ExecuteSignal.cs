using strange.extensions.signal.impl;

/// <summary>
/// Dispatching this runs the celebration command bound to it.
/// </summary>
public class FC_ExecuteSignal : Signal
{
}
