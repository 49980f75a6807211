/// <summary>
/// The side a panel enters from. DEFAULT is what a PanelInfoObject holds when no anchor is set:
/// CommonPanelSpawnerView places such a panel at the origin.
/// </summary>
public enum PanelsSpawnAnchors
{
	DEFAULT,
	FROM_TOP,
	FROM_LEFT,
	FROM_RIGHT,
	FROM_BOTTOM
}
