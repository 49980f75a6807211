/// <summary>
/// Selfie stickers; StickerIDsBijector parses the names from GameObject names.
/// </summary>
public enum StickerID {
	OcchialiBenny,
	OcchialiBlueny,
	OcchialiFury,
	OcchialiPeppy,
	OcchialiSamantha
}
