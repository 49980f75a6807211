using strange.extensions.signal.impl;

/// <summary>
/// Payload is the coin operation to carry out.
/// </summary>
public class CoinsManagerOperationsDDDSignal : Signal<CoinsManagerTO>
{
}
