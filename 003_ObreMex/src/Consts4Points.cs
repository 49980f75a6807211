/// <summary>
/// Holds four integer constants; none of the shown code changes them.
/// </summary>
public class Consts4Points {

	public const int NUME_BOXED_POINTS = 20;
	public const int COLOR_TRIS_CONST_K = 50;
	public const int NUMBER_TRIS_CONST_T = 50;
	public const int PRIME_TRIS_CONST_P = 2;

}
