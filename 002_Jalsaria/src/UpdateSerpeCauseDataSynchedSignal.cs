using strange.extensions.signal.impl;

/// <summary>
/// Payload-free signal, matching the parameterless sync command.
/// </summary>
public class UpdateSerpeCauseDataSynchedSignal : Signal
{
}
