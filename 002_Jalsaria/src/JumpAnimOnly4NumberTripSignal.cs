/*
 * A parameterless signal type with no members beyond its Signal base.
 */
using strange.extensions.signal.impl;

public class JumpAnimOnly4NumberTripSignal : Signal
{
}
