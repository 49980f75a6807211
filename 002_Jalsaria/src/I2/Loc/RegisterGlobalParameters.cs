/*
 * Registers itself with the localization manager's parameter managers while enabled, and
 * re-localizes everything only when it is newly added. This base implementation returns null for
 * every parameter name.
 */
using UnityEngine;

namespace I2.Loc
{
	public class RegisterGlobalParameters : MonoBehaviour, ILocalizationParamsManager
	{
		public virtual void OnEnable()
		{
			if (!LocalizationManager.ParamManagers.Contains(this)) 
			{
				LocalizationManager.ParamManagers.Add(this);
				LocalizationManager.LocalizeAll(true);
			}
		}
		public virtual void OnDisable()
		{
			LocalizationManager.ParamManagers.Remove(this);
		}
		public virtual string GetParameterValue( string ParamName )
		{
			return null;
		}
	}
}
