/// <summary>
/// Holds writable static board settings: three sides, three boxes per side, and three ascending
/// ratios.
/// </summary>
public class LevelBoardConfig{

	public static int LEVEL_BOARD_SIDES = 3;
	public static int LEVEL_BOARD_BOXESPERSIDE = 3;

	public static float BASE_LOWEST_RATIO = 0.5625f;
	public static float THRESHOLD_TRIPPY_NUMES_RATIO = 0.6f;
	public static float BASE_HIGHEST_RATIO = 0.75f;

}
