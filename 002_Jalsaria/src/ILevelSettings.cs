/// <summary>
/// The level setup surface that an ILevelSettingsScript's SetUp receives. It takes SetParameters
/// and setters, some of which return sub-builders for goals, energy bars, element generation and
/// magic balls. Getters read back the star scores, level number, colors, background, cestino and
/// guanto flags, mentore triggers and the initial board state.
/// </summary>
public interface ILevelSettings {

	void SetParameters (int currentLevel, int scoreFor1Star,int scoreFor2Stars,int scoreFor3Stars);

	IGameTargetsSetters SetGPGoal ();
	
	IEnergyBarSettingsManager SetEnergyBars ();
	void SetNumberGenerationMode (NumberGenerationMode numberGenerationMode);
	void SetSequenceNumber (int[] sequence);
	void SetSequenceNumber_ContinueSequenceFromPrevLevel ();
	void SetColorSequence (params GameColors[] initialColors);
	IGPElementsGeneratorSettings SetGPElemetsGenerator ();
	IMagicToolsSettings SetMagicBalls ();
	void SetBGImage (BGImage bgImage);
	void SetBGTheme (GPTheme gpTheme);
	void ActivateCestino ();
	void ActivateGuanto ();
	void SetMentoreEnteringInScene();
	void SetMentoreEnteringInScene (string[] enterInSceneTriggers);
	void SetBoardInitalState (params BoxContent[] boxContents);

	int GetScoreFor1Star ();
	int GetScoreFor2Stars ();
	int GetScoreFor3Stars ();
	int GetCurrentLevelNumber ();
	GameColors[] GetColorSequence ();
	BGImage GetBGImage ();
	GPTheme GetBGTheme ();
    bool IsCestinoActive ();
    bool IsGuantoActive ();
    bool IsThereMentore ();
    string[] GetMentoreEnterInSceneTriggers ();
    bool IsBoardInitialStateSetted ();
    BoxContent[] GetBoardInitialBoxStetes ();

}
