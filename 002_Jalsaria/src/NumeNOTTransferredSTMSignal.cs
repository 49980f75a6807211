/*
 * Parameterless Strange signal that sends a rejected nume back to its box.
 */
using strange.extensions.signal.impl;


public class NumeNOTTransferredSTMSignal : Signal
{
}
