/// <summary>
/// The Flurry analytics backend.
/// </summary>
public interface IFlurryTracking : ITrackingProvider {
}
