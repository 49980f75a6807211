using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Looks up term translations from the localization manager. The shorter overloads fill in no
	/// right-to-left fixing and a max line length of 0, and all of them end in the three-argument
	/// call.
	/// </summary>
	public static class ScriptLocalization
	{
		public static string Get ( string Term )
		{
            return Get(Term, false, 0);
		}

        public static string Get(string Term, bool FixForRTL)
        {
            return Get(Term, FixForRTL, 0);
        }

        public static string Get(string Term, bool FixForRTL, int maxLineLengthForRTL)
        {
            var termTranslation = LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL);
            return termTranslation;
        }
	}
}
