/*
 * Sets the localization manager's current language to the configured name when clicked or called.
 * If the manager reports that it lacks that language, nothing changes.
 */
using UnityEngine;


namespace I2.Loc
{
	[AddComponentMenu("I2/Localization/SetLanguage")]
	public class SetLanguage : MonoBehaviour
	{
		public string _Language;

		void OnClick()
		{
			ApplyLanguage();
		}

        public void ApplyLanguage()
        {
            if (LocalizationManager.HasLanguage(_Language, true, true))
            {
                LocalizationManager.CurrentLanguage = _Language;
            }
        }

    }
}
