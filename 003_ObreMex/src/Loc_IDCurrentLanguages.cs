/// <summary>
/// Names the five supported languages as string identifiers.
/// </summary>
public class Loc_IDCurrentLanguages
{
	public const string English = "English";
	public const string Italian = "Italian";
	public const string French = "French";
	public const string German = "German";
	public const string Spanish = "Spanish";
}
