/*
 * Parameterless Strange signal; dispatching it carries no data to listeners.
 */
using strange.extensions.signal.impl;

public class GNTAnimDiscriminatorSignal : Signal
{

}
