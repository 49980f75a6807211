// Stand-in for I2 Localization (the manager): a small in-memory term source. It holds the
// languages the game switches on and no terms. A term with no translation in the current
// language comes back null. As I2, it keeps the chosen language in PlayerPrefs ("I2 Language")
// and starts a run in it.
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		/// <summary>language -> (term -> translation)</summary>
		private static readonly Dictionary<string, Dictionary<string, string>> terms = new Dictionary<string, Dictionary<string, string>>
		{
			{ "English", new Dictionary<string, string>() },
			{ "Italian", new Dictionary<string, string>() },
			{ "French", new Dictionary<string, string>() },
			{ "German", new Dictionary<string, string>() },
			{ "Spanish", new Dictionary<string, string>() },
		};

		/// <summary>null until the run first asks for it; a new run of the engine starts again from the kept one.</summary>
		private static string currentLanguage;

		static LocalizationManager()
		{
			PlayerLoop.OnReset += () => currentLanguage = null;
		}

		public static List<ILocalizationParamsManager> ParamManagers = new List<ILocalizationParamsManager>();

		public static string CurrentLanguage
		{
			get
			{
				// As I2 at start: the language kept from the last run, else the first one (no device language here).
				if (currentLanguage == null)
				{
					string kept = PlayerPrefs.GetString("I2 Language", string.Empty);
					currentLanguage = terms.ContainsKey(kept) ? kept : "English";
				}
				return currentLanguage;
			}
			set
			{
				currentLanguage = value;
				PlayerPrefs.SetString("I2 Language", value);
				LocalizeAll(true);
			}
		}

		/// <summary>
		/// With AllowDiscartingRegion, "English (Canada)" also matches "English" and the other way round.
		/// Initialize is kept for the caller's signature: the source is always ready.
		/// </summary>
		public static bool HasLanguage(string Language, bool AllowDiscartingRegion, bool Initialize)
		{
			if (Language == null)
				return false;
			if (terms.ContainsKey(Language))
				return true;
			if (AllowDiscartingRegion)
			{
				string baseName = LanguageWithoutRegion(Language);
				foreach (string known in terms.Keys)
				{
					if (LanguageWithoutRegion(known) == baseName)
						return true;
				}
			}
			return false;
		}

		private static string LanguageWithoutRegion(string language)
		{
			int index = language.IndexOf('(');
			return index < 0 ? language.Trim() : language.Substring(0, index).Trim();
		}

		/// <summary>The translation in the current language, or null when there is none.</summary>
		public static string GetTermTranslation(string Term, bool FixForRTL, int maxLineLengthForRTL)
		{
			Dictionary<string, string> languageTerms;
			string translation;
			if (Term != null && CurrentLanguage != null && terms.TryGetValue(CurrentLanguage, out languageTerms) && languageTerms.TryGetValue(Term, out translation))
				return translation;
			return null;
		}

		/// <summary>Relocalizes the localized components on screen; the stand-in has none, so nothing changes.</summary>
		public static void LocalizeAll(bool Force)
		{
		}
	}
}
