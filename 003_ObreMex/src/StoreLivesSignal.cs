/*
 * StrangeIoC signal carrying one Int32, the type StoreLivesCommand injects.
 */
using System;
using strange.extensions.signal.impl;

public class StoreLivesSignal : Signal<Int32> { }
