/*
 * Declares a StrangeIoC signal that carries no payload when dispatched.
 */
using strange.extensions.signal.impl;


public class FromDalravoToSerpeOperationSignal : Signal
{}
