/// <summary>
/// The level's GNT model: the any-trip-with-number state, as IAnyTripWithNumberModel describes it.
/// </summary>
public interface IGNTModel : IAnyTripWithNumberModel {
}
