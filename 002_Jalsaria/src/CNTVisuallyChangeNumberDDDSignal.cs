/*
 * Signal carrying one int, the number the CNT should show next.
 */
using strange.extensions.signal.impl;

public class CNTVisuallyChangeNumberDDDSignal : Signal<int> {}
