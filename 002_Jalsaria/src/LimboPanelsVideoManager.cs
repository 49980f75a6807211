/// <summary>
/// Holds four static flags shared across the whole process, one per limbo panel kind;
/// ResetAllLimboPanelStitUsageState sets every one back to false.
/// </summary>
public class LimboPanelsVideoManager
{
	public LimboPanelsVideoManager ()
	{
	}

	public static bool BF_PanelStitUsed { get; set; }

	public static bool MRO_PanelStitUsed { get; set; }

	public static bool BFMRO_PanelStitUsed { get; set; }

	public static bool TRO_PanelStitUsed { get; set; }

	public static void ResetAllLimboPanelStitUsageState()
	{
		BF_PanelStitUsed  = false;
		MRO_PanelStitUsed = false;
		BFMRO_PanelStitUsed = false;
		TRO_PanelStitUsed = false;
	}
}
