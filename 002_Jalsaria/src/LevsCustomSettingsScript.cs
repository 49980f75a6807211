/*
 * Applies per-level overrides for regular levels. SetUp stores the settings object and its current
 * level number, then a switch calls the matching method. Most of those methods fetch rate
 * parameters for the same number from LevelSettingsDataBanker and hand the element generator a
 * fixed list of colored elements and magic tools. Unlike the dev-level script, a number with no
 * case falls through the switch silently, so most levels get no override; level 10 and the empty
 * methods for 4 to 6 end the same way.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class LevsCustomSettingsScript : View, ILevelSettingsScript
{
	/// <summary>
	/// Cached in SetUp and reused by every rate-based method below as the key for the data banker.
	/// </summary>
	int levelNumber;
	ILevelSettings thisLevelSettings;

	/// <summary>
	/// Reassigned by each rate-based method just before use, so it holds only the most recently
	/// fetched parameters.
	/// </summary>
	GeneratorByRateParameters generatorByRateParams;
	GeneratorByMovesMetaParams generatorByMovesMetaParams;

	/// <summary>
	/// Example: level 2 selects lev02CustomSettings, which looks up rate parameters for 2 and
	/// passes eight elements, two of them Bombs.
	/// </summary>
	public void SetUp (ILevelSettings levelSettings)
	{
		thisLevelSettings = levelSettings;
		levelNumber = levelSettings.GetCurrentLevelNumber ();
        
        // No default branch: numbers without a case, such as 11, 12 or 15, leave the generator as
        // it was.
        switch (levelNumber) {
		case 1:
			lev01CustomSettings ();
			break;
			
		case 2:
			lev02CustomSettings ();
			break;
			
		case 3:
			lev03CustomSettings ();
			break;
			
		case 4:
			lev04CustomSettings ();
			break;
			
		case 5:
			lev05CustomSettings ();
			break;
			
		case 6:
			lev06CustomSettings ();
			break;
			
		case 7:
			lev07CustomSettings ();
			break;
			
		case 8:
			lev08CustomSettings ();
			break;
			
		case 9:
			lev09CustomSettings ();
			break;
			
		// Listed but does nothing, the same outcome as an unlisted number.
		case 10:
			break;

        case 13:
			lev13CustomSettings ();
			break;

		case 14:
			lev14CustomSettings ();
			break;

        case 16:
			lev16CustomSettings ();
			break;

		case 17:
			lev17CustomSettings ();
			break;

        case 26:
			lev26CustomSettings ();
			break;

        case 34:
			lev34CustomSettings ();
			break;

        case 41:
			lev41CustomSettings ();
			break;
        }
    }

	/// <summary>
	/// Nine elements, eight Blue with numbers 1 to 4 and a single Rose 1 in fourth place.
	/// </summary>
	void lev01CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (GameColors.Blue, 1)
				, new SpawnableElement (GameColors.Blue, 2)
				, new SpawnableElement (GameColors.Blue, 3)
				, new SpawnableElement (GameColors.Rose, 1)
				, new SpawnableElement (GameColors.Blue, 1)
				, new SpawnableElement (GameColors.Blue, 1)
				, new SpawnableElement (GameColors.Blue, 4)
				, new SpawnableElement (GameColors.Blue, 2)
				, new SpawnableElement (GameColors.Blue, 3)
		);
	}

	void lev02CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (GameColors.Green, 1)
				, new SpawnableElement (GameColors.Green, 1)
				, new SpawnableElement (GameColors.Green, 1)
				, new SpawnableElement (GameColors.Blue, 2)
				, new SpawnableElement (GameColors.Rose, 3)
				, new SpawnableElement (IDMagicTools.Bomb)
				, new SpawnableElement (GameColors.Green, 1)
				, new SpawnableElement (IDMagicTools.Bomb)
		);	
	}

	/// <summary>
	/// Two Shuffle tools sit among six colored elements, at the third and fifth positions.
	/// </summary>
	void lev03CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (GameColors.Green, 1)
				, new SpawnableElement (GameColors.Blue, 2)
				, new SpawnableElement (IDMagicTools.Shuffle)
				, new SpawnableElement (GameColors.Rose, 3)
				, new SpawnableElement (IDMagicTools.Shuffle)
				, new SpawnableElement (GameColors.Green, 4)
				, new SpawnableElement (GameColors.Rose, 2)
				, new SpawnableElement (GameColors.Green, 3)
		);
	}

	/// <summary>
	/// Empty: levels 4, 5 and 6 reach their methods but change nothing.
	/// </summary>
	void lev04CustomSettings ()
	{
        
	}

	void lev05CustomSettings ()
	{
        
	}

	void lev06CustomSettings ()
	{
        
	}

	/// <summary>
	/// Levels 7, 9, 13, 14 and 17 each pass a single magic tool and nothing else.
	/// </summary>
	void lev07CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (IDMagicTools.Ras)
		);
	}

	/// <summary>
	/// Two Jolly tools and no colored elements.
	/// </summary>
	void lev08CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (IDMagicTools.Jolly)
				, new SpawnableElement (IDMagicTools.Jolly)
		);
	}

	void lev09CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (IDMagicTools.Jamshot)
		);
	}

	void lev13CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (IDMagicTools.Lineablaster)
		);
	}

	void lev14CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (IDMagicTools.Hammer)
		);
	}

	/// <summary>
	/// The colored entries here use numbers 13 and 11, followed by two Jolly tools.
	/// </summary>
	void lev16CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (GameColors.Blue, 13)
				, new SpawnableElement (GameColors.Green, 11)
				, new SpawnableElement (IDMagicTools.Jolly)
				, new SpawnableElement (IDMagicTools.Jolly)
		);
	}

	void lev17CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (IDMagicTools.Uchoo)
		);
	}

	/// <summary>
	/// A Bomb first, then three colored elements numbered 26 to 28.
	/// </summary>
	void lev26CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (IDMagicTools.Bomb)
				, new SpawnableElement (GameColors.Blue, 26)
				, new SpawnableElement (GameColors.Blue, 27)
				, new SpawnableElement (GameColors.Green, 28)
		);
	}

	/// <summary>
	/// Three Green elements; the number 27 appears twice.
	/// </summary>
	void lev34CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (GameColors.Green, 26)
				, new SpawnableElement (GameColors.Green, 27)
				, new SpawnableElement (GameColors.Green, 27)
		);
	}

	/// <summary>
	/// Six elements in Yellow, Blue and Red; Yellow 41 appears at both the first and last
	/// positions.
	/// </summary>
	void lev41CustomSettings ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				, new SpawnableElement (GameColors.Yellow, 41)
				, new SpawnableElement (GameColors.Yellow, 42)
				, new SpawnableElement (GameColors.Yellow, 43)
				, new SpawnableElement (GameColors.Blue, 41)
				, new SpawnableElement (GameColors.Red, 41)
				, new SpawnableElement (GameColors.Yellow, 41)
		);
	}
}
