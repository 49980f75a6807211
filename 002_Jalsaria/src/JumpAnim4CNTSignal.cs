using strange.extensions.signal.impl;

/// <summary>
/// Triggers JumpAnim4CNTCommand.
/// </summary>
public class JumpAnim4CNTSignal : Signal
{
}
