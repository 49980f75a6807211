/*
 * Signal carrying the IDMagicTools id MagicToolsGenerator has just chosen to spawn.
 */
using strange.extensions.signal.impl;

public class MagicToolGeneratedDCDSignal : Signal<IDMagicTools>
{

}
