/*
 * Builds storage names for boss selfies: a Selfie folder under Application.persistentDataPath
 * holding one JPG per boss, named after that boss. It also gives the region and key used for the
 * notification flag.
 */
using UnityEngine;
using System;

public static class BraretraStorageKeysBijector {

	private const string SELFIE_FORMAT = ".jpg";

	public static string GetStorageRegion()
	{
		return "jovaregion";
	}

	public static string GetStoragePath(IDCharacters character)
	{
		string storagePath = GetStorageDirectory();

		string character_name;
		switch (character) {
		    case IDCharacters.MR_BEEN_EVIL:
				character_name = "MrBeen";
				break;
			case IDCharacters.MOONIEMAN_EVIL:
				character_name = "MoonieMan";
				break;
			case IDCharacters.VAMPY_MAN_EVIL:
				character_name = "VampyMan";
				break;
			case IDCharacters.JOHN_ONE_EYE_EVIL:
				character_name = "JohnOnEye";
				break;
			case IDCharacters.JUSTY_MAN_EVIL:
				character_name = "JustyMan";
				break;
			default:
				throw new InvalidOperationException("Invalid BRARETRA character id for storage key. ID: " + character);
		}

		// E.g. MOONIEMAN_EVIL gives <persistentDataPath>/Selfie/MoonieMan.jpg; non-boss ids throw
		// before any path is returned.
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
