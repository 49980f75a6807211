/*
 * Parameterless signal that IAPPInitializerMediator answers by asking its view to request product
 * data from the store.
 */
using strange.extensions.signal.impl;

public class RequestDataFromStoreDDDSignal : Signal
{
}
