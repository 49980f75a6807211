/*
 * A parameterless signal for a shortage of diamonds; it carries no amount.
 */
using strange.extensions.signal.impl;

public class NotEnoughDiamondsSignal : Signal 
{
    
}
