/// <summary>
/// Builds the scene name of a level's pin placeholder by clamping the number to at most 80, padding
/// it to four digits and adding the prefix: 7 becomes PinLevel_PH_0007, and 95 becomes
/// PinLevel_PH_0080.
/// </summary>
public class PinLevelPH_NameBijector
{
	const string PIN_LEVEL_PH_PREFIX = "PinLevel_PH_";
	const int DIGITS_FOR_NUMBER = 4;

	/// <summary>
	/// Shared static scratch string, overwritten by every call.
	/// </summary>
	static string pinLevelPHNumberInString;

	public static string GetPinLevelPHNameFromNumber(int pinLevelPH_Number)
	{
        if (pinLevelPH_Number > 80)
        {
            pinLevelPH_Number = 80;
        }
		pinLevelPHNumberInString = GetPinLevelPH_InString(pinLevelPH_Number);

		pinLevelPHNumberInString = pinLevelPHNumberInString.Insert(0,PIN_LEVEL_PH_PREFIX);

        return pinLevelPHNumberInString;
	}

	static string GetPinLevelPH_InString(int pinLevelPH_Number)
	{
		string pinPlacholderNumberInString = pinLevelPH_Number.ToString();

		int length = pinPlacholderNumberInString.Length;

		int numberOfZeroesToAdd = DIGITS_FOR_NUMBER - length;

		for (int i = 1; i <= numberOfZeroesToAdd; i++)
		{
			pinPlacholderNumberInString = pinPlacholderNumberInString.Insert(0,"0");

		}

        return pinPlacholderNumberInString;
	}
}
