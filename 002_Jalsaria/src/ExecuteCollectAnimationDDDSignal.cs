/*
 * Signal carrying the per-box CollectionInfo list for the collect animation.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class ExecuteCollectAnimationDDDSignal : Signal<List<CollectionInfo>> {}
