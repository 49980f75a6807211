using UnityEngine;
using System;

public static class BraretraStorageKeysBijector {

	private const string SELFIE_FORMAT = ".jpg";

	public static string GetStorageRegion()
	{
		return "jovaregion";
	}

	/// <summary>
	/// Builds the file path, e.g. persistentDataPath/Selfie/MrBeen.jpg; any non-boss id throws.
	/// </summary>
	public static string GetStoragePath(IDCharacters character)
	{
		string storagePath = GetStorageDirectory();

		string character_name;
		switch (character) {
		    case IDCharacters.BeenBoss:
				character_name = "MrBeen";
				break;
			case IDCharacters.MoonieManBoss:
				character_name = "MoonieMan";
				break;
			case IDCharacters.VampyManBoss:
				character_name = "VampyMan";
				break;
			case IDCharacters.JohnOneEyeBoss:
				character_name = "JohnOnEye";
				break;
			case IDCharacters.JustyManBoss:
				character_name = "JustyMan";
				break;
			default:
				throw new InvalidOperationException("Invalid BRARETRA character id for storage key. ID: " + character);
		}

		storagePath += ( "/" + character_name );

		return storagePath + SELFIE_FORMAT;
	}

	public static string GetStorageDirectory()
	{
		return Application.persistentDataPath + "/Selfie";
	}

	public static string GetNotificationKey()
	{
		return "jovanotification";
	}
}
