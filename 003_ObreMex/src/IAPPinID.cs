/// <summary>
/// In-game ids of the in-app purchases (the diamond tiers); IAPPSettingsBij maps each to its store product.
/// </summary>
public enum IAPPinID
{
    D1_PILE_OF_DIAMONDS,
    D2_SATELLITE_OF_DIAMONDS,
    D3_UFO_OF_DIAMONDS,
    D4_COMET_OF_DIAMONDS,
    D5_PLANET_OF_DIAMONDS,
    D6_GALAXY_OF_DIAMONDS
}
