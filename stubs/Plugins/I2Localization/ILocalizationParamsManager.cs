// Stand-in for I2 Localization: a source of parameter values for localized texts.
namespace I2.Loc
{
	public interface ILocalizationParamsManager
	{
	}
}
