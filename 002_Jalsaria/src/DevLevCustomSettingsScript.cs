/*
 * Applies hand-written per-level overrides for the numbered dev levels 10001 to 10030. SetUp
 * stores the settings object and reads its current level number, then a switch picks one per-level
 * method. Those methods configure the level's element generator. Some pass a fixed list plus rate
 * parameters fetched from LevelSettingsDataBanker, others a list plus inline moves parameters, and
 * two also set the board's starting boxes. Many per-level methods are empty, so their levels pass
 * through SetUp unchanged, while a number absent from the switch throws.
 */
using UnityEngine;

public class DevLevCustomSettingsScript : MonoBehaviour, ILevelSettingsScript
{
	/// <summary>
	/// Read from the settings in SetUp and passed back to LevelSettingsDataBanker by the rate-based
	/// methods, so the fetched parameters always belong to the number that chose the branch.
	/// </summary>
	int levelNumber;
	/// <summary>
	/// Overwritten by each rate-based method right before use; it keeps only the last fetched
	/// parameters and is never read by the moves-based methods.
	/// </summary>
	GeneratorByRateParameters generatorByRateParams;
	ILevelSettings thisLevelSettings;


	/// <summary>
	/// Every per-level method calls through thisLevelSettings, which is why it is assigned before
	/// the switch runs; the settings' current level number must be one of the cases below.
	/// </summary>
	public void SetUp (ILevelSettings levelSettings)
	{
		thisLevelSettings = levelSettings;
		levelNumber = levelSettings.GetCurrentLevelNumber ();

		// Gaps such as 10006 to 10009 are not cases and land in default, so adding a dev level
		// means adding both a case and its method.
		switch (levelNumber) {
		case 10001:
			CustomSettingsDevLev01 ();
			break;

		case 10002:
			CustomSettingsDevLev02 ();
			break;

		case 10003:
			CustomSettingsDevLev03 ();
			break;

		case 10004:
			CustomSettingsDevLev04 ();
			break;
			
		case 10005:
			CustomSettingsDevLev05 ();
			break;
			
		case 10010:
			CustomSettingsDevLev10 ();
			break;
			
		case 10011:
			CustomSettingsDevLev11 ();
			break;
			
		case 10012:
			CustomSettingsDevLev12 ();
			break;
			
		case 10013:
			CustomSettingsDevLev13 ();
			break;
			
		case 10014:
			CustomSettingsDevLev14 ();
			break;
			
		case 10015:
			CustomSettingsDevLev15 ();
			break;
			
		case 10016:
			CustomSettingsDevLev16 ();
			break;
			
		case 10017:
			CustomSettingsDevLev17 ();
			break;
			
		case 10018:
			CustomSettingsDevLev18 ();
			break;
			
		case 10019:
			CustomSettingsDevLev19 ();
			break;
			
		case 10020:
			CustomSettingsDevLev20 ();
			break;

		case 10021:
			CustomSettingsDevLev21();
			break;
			
		case 10022:
			CustomSettingsDevLev22 ();
			break;
			
		case 10023:
			CustomSettingsDevLev23 ();
			break;
			
		case 10024:
			CustomSettingsDevLev24 ();
			break;
			
		case 10025:
			CustomSettingsDevLev25 ();
			break;

		case 10026:
			CustomSettingsDevLev26 ();
			break;

		case 10027:
			CustomSettingsDevLev27 ();
			break;

		case 10028:
			CustomSettingsDevLev28 ();
			break;

		case 10029:
			CustomSettingsDevLev29 ();
			break;

		case 10030:
			CustomSettingsDevLev30 ();
			break;

		default:
			throw new System.Exception ("No good dev lev number = " + levelNumber);

		}
	}
	
	/// <summary>
	/// Passes nine elements, each a color with a number, together with rate parameters looked up
	/// for 10001; repeated entries like the three Rose 1 are separate items in the list.
	/// </summary>
	void CustomSettingsDevLev01()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				,new SpawnableElement(GameColors.Blue, 1)
				,new SpawnableElement(GameColors.Blue, 2)
				,new SpawnableElement(GameColors.Blue, 3)
				,new SpawnableElement(GameColors.Rose, 1)
				,new SpawnableElement(GameColors.Rose, 1)
				,new SpawnableElement(GameColors.Rose, 1)
				,new SpawnableElement(GameColors.Green, 4)
				,new SpawnableElement(GameColors.Green, 2)
				,new SpawnableElement(GameColors.Green, 3)
				);
	}

	/// <summary>
	/// The list mixes colored elements with a magic tool, which SpawnableElement accepts through
	/// its IDMagicTools constructor.
	/// </summary>
	void CustomSettingsDevLev02 ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				,new SpawnableElement(GameColors.Green, 1)
				,new SpawnableElement(IDMagicTools.Jolly)
				,new SpawnableElement(GameColors.Blue, 2)
				);
	}

	/// <summary>
	/// Empty, so level 10003 keeps whatever the settings object already holds.
	/// </summary>
	void CustomSettingsDevLev03 ()
	{
	}		

	/// <summary>
	/// Builds moves parameters inline from four 4s instead of asking the data banker, so
	/// generatorByRateParams stays untouched for this level.
	/// </summary>
	void CustomSettingsDevLev04 ()
	{
		thisLevelSettings.SetGPElemetsGenerator().SetGeneratorByList_AndThenMoves(new GeneratorByMovesMetaParams(4,4,4,4)
			,new SpawnableElement(GameColors.Blue, 3)
			,new SpawnableElement(GameColors.Blue, 3)
			,new SpawnableElement(GameColors.Blue, 3)
			,new SpawnableElement(GameColors.Blue, 3)
			,new SpawnableElement(IDMagicTools.Lineablaster)
			);
	}
	
	void CustomSettingsDevLev05 ()
	{
	}

	void CustomSettingsDevLev10 ()
	{
		// Fills BOX1 to BOX3 with Green 1 and BOX4 to BOX6 with Purple 2, all through FreezedNume
		// with the same third argument 3.
		thisLevelSettings.SetBoardInitalState(new BoxContent[]{
			BoxContent.FreezedNume(IDBoxes.BOX1, new NumeModel(GameColors.Green, 1), 3),
			BoxContent.FreezedNume(IDBoxes.BOX2, new NumeModel(GameColors.Green, 1), 3),
			BoxContent.FreezedNume(IDBoxes.BOX3, new NumeModel(GameColors.Green, 1), 3),
			BoxContent.FreezedNume(IDBoxes.BOX4, new NumeModel(GameColors.Purple, 2), 3),
			BoxContent.FreezedNume(IDBoxes.BOX5, new NumeModel(GameColors.Purple, 2), 3),
			BoxContent.FreezedNume(IDBoxes.BOX6, new NumeModel(GameColors.Purple, 2), 3)
		});
		
		thisLevelSettings.SetGPElemetsGenerator().SetGeneratorByList_AndThenMoves(new GeneratorByMovesMetaParams(4, 4, 4, 4),
			new SpawnableElement(GameColors.Blue, 3),
			new SpawnableElement(GameColors.Blue, 3),
			new SpawnableElement(GameColors.Blue, 3));
	}
	
	void CustomSettingsDevLev11 ()
	{
		// new[] infers a BoxContent array from the OnlyNume calls, giving eight boxes BOX1 to BOX8
		// with numbers 1 to 8 in rotating colors.
		thisLevelSettings.SetBoardInitalState (new[]{
			BoxContent.OnlyNume (IDBoxes.BOX1, new NumeModel(GameColors.Green, 1)),
			BoxContent.OnlyNume (IDBoxes.BOX2, new NumeModel(GameColors.Blue, 2)),
			BoxContent.OnlyNume (IDBoxes.BOX3, new NumeModel(GameColors.Rose, 3)),
			BoxContent.OnlyNume (IDBoxes.BOX4, new NumeModel(GameColors.Green, 4)),
			BoxContent.OnlyNume (IDBoxes.BOX5, new NumeModel(GameColors.Blue, 5)),
			BoxContent.OnlyNume (IDBoxes.BOX6, new NumeModel(GameColors.Rose, 6)),
			BoxContent.OnlyNume (IDBoxes.BOX7, new NumeModel(GameColors.Blue, 7)),
			BoxContent.OnlyNume (IDBoxes.BOX8, new NumeModel(GameColors.Green, 8))
		});
		
		thisLevelSettings.SetGPElemetsGenerator().SetGeneratorByList_AndThenMoves(new GeneratorByMovesMetaParams(4, 4, 4, 4),
			new SpawnableElement(GameColors.Blue, 1),
			new SpawnableElement(GameColors.Green, 2),
			new SpawnableElement(GameColors.Rose, 3),
			new SpawnableElement(GameColors.Blue, 4),
			new SpawnableElement(GameColors.Green, 5),
			new SpawnableElement(GameColors.Rose, 6),
			new SpawnableElement(GameColors.Blue, 7),
			new SpawnableElement(GameColors.Green, 8),
			new SpawnableElement(GameColors.Green, 9));
	}
	
	void CustomSettingsDevLev12 ()
	{
	}
	
	void CustomSettingsDevLev13 ()
	{
	}
	
	/// <summary>
	/// The list holds a single Lineablaster; the rate parameters come from the data banker for
	/// 10014.
	/// </summary>
	void CustomSettingsDevLev14 ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				,new SpawnableElement(IDMagicTools.Lineablaster)
				);
	}
	
	void CustomSettingsDevLev15 ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				,new SpawnableElement(IDMagicTools.Matita)
				,new SpawnableElement(GameColors.Blue, 1)
				,new SpawnableElement(GameColors.Blue, 2)
				);
	}
	
	/// <summary>
	/// Same list as 10015; the two levels differ only in the rate parameters the data banker
	/// returns for each number.
	/// </summary>
	void CustomSettingsDevLev16 ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				,new SpawnableElement(IDMagicTools.Matita)
				,new SpawnableElement(GameColors.Blue, 1)
				,new SpawnableElement(GameColors.Blue, 2)
				);
	}
	
	void CustomSettingsDevLev17 ()
	{
	}
	
	void CustomSettingsDevLev18 ()
	{
	}
	
	void CustomSettingsDevLev19 ()
	{
	}
	
	void CustomSettingsDevLev20 ()
	{
	}

	void CustomSettingsDevLev21 ()
	{
	}
	
	void CustomSettingsDevLev22 ()
	{
	}
	
	void CustomSettingsDevLev23 ()
	{
	}
	
	void CustomSettingsDevLev24 ()
	{
	}
	
	/// <summary>
	/// Nine elements in three blocks: three Blue 1, three Rose 2, three Green 3.
	/// </summary>
	void CustomSettingsDevLev25 ()
	{
		generatorByRateParams = LevelSettingsDataBanker.GetGeneratorByRateParameters (levelNumber);
		thisLevelSettings.SetGPElemetsGenerator ()
			.SetGeneratorByList_AndThenRate (generatorByRateParams
				,new SpawnableElement(GameColors.Blue, 1)
				,new SpawnableElement(GameColors.Blue, 1)
				,new SpawnableElement(GameColors.Blue, 1)
				,new SpawnableElement(GameColors.Rose, 2)
				,new SpawnableElement(GameColors.Rose, 2)
				,new SpawnableElement(GameColors.Rose, 2)
				,new SpawnableElement(GameColors.Green, 3)
				,new SpawnableElement(GameColors.Green, 3)
				,new SpawnableElement(GameColors.Green, 3)
				);
	}
	
	void CustomSettingsDevLev26 ()
	{
	}
	
	void CustomSettingsDevLev27 ()
	{
	}
	
	void CustomSettingsDevLev28 ()
	{
	}
	
	void CustomSettingsDevLev29 ()
	{
	}
	
	void CustomSettingsDevLev30 ()
	{
	}
	
}
