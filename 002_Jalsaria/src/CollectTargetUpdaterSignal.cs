/// <summary>
/// Signal carrying the TripInfoTO of one trip.
/// </summary>
public class CollectTargetUpdaterSignal : strange.extensions.signal.impl.Signal<TripInfoTO> { }
