/*
 * Exception that ParseLevelSettingsCommand throws when a use-all target clashes with the level's
 * gameplay mode.
 */
using System;

public class InvalidLevelSettingsException : Exception
{
	public InvalidLevelSettingsException()
	{
	}

	public InvalidLevelSettingsException(string message) : base(message)
	{
	}
}
