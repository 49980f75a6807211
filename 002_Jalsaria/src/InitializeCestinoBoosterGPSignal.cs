/*
 * A signal with no parameters. Listeners learn only that it fired.
 */
using strange.extensions.signal.impl;

public class InitializeCestinoBoosterGPSignal : Signal
{
}
