/*
 * A parameterless signal for a shortage of coins; it carries no amount.
 */
using strange.extensions.signal.impl;

public class NotEnoughCoinsSignal : Signal 
{
    
}
