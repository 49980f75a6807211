/*
 * Signal carrying an int move count; MagicToolsGenerator dispatches it with 2.
 */
using strange.extensions.signal.impl;

public class DeAllowMTsForTheseMovesDCDSignal : Signal <int>{}
