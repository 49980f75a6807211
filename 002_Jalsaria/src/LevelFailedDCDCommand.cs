/*
 * Ends a failed level: starts the failure jingle and sends the UI, board, cestino and guanto
 * off-scene. It reports the failure for tracking at once and spawns the failed panel 0.35 later,
 * after the exit signals.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class LevelFailedDCDCommand : Command
{

	[Inject]
	public LevelPlayedResult levelPlayedResult{ get; set;}

	[Inject]	public IScoreCounter scoreCounter{ get; set;}

	[Inject]	public IStarsState starsState{ get; set;}

	[Inject]
	public UIExitFromSceneDDDSignal UIExitFromSceneDDDSignal{ get; set;}

    [Inject]
    public BoardNegativeExitFromSceneDDDSignal boardNegativeExitFromSceneDDDSignal { get; set; }

    [Inject]
    public CestinoExitFromSceneDDDSignal cestinoExitFromSceneDddSignal { get; set; }

    [Inject]
    public GuantoExitFromSceneDDDSignal guantoExitFromSceneDddSignal { get; set; }

    [Inject] public ICurrentLevelInfoModel currentLevelInfoModel { get; set;}

	[Inject]
	public TrackProgressionLevelSignal trackProgressionLevelSignal {get;set;}

	[Inject]
	public PlayBgmDDDSignal playBgmDDDSignal{get;set;}

	public override void Execute ()
	{
		playBgmDDDSignal.Dispatch ("LevelFailedJingle");

        UIExitFromSceneDDDSignal.Dispatch();

        boardNegativeExitFromSceneDDDSignal.Dispatch();
        cestinoExitFromSceneDddSignal.Dispatch();
        guantoExitFromSceneDddSignal.Dispatch();
		// The tracking call below runs before this delayed panel spawn, not after it.
		ObreMex.SuperInvoke.SuperInvoke.Run (spawnLevelFailedPanel, 0.35f);
		TrackLevelFailed ();
	}

	private void spawnLevelFailedPanel()
	{
		// A GameObject tagged PanelSpawnStructure with a CommonPanelSpawnerView must exist when
		// the delay ends, or this line throws.
		CommonPanelSpawnerView panelSpawner = GameObject.FindWithTag ("PanelSpawnStructure").GetComponent<CommonPanelSpawnerView>();

		var levelFailedPanelTransform = panelSpawner.onlyCreateIt("LEVEL_FAILED_PANEL");

		LevelFailedPanelView levelFailedPanel = levelFailedPanelTransform.GetComponent<LevelFailedPanelView>();

		// Title and score are set between creation and showLastPanelCreated, so the panel appears
		// already filled in.
		levelFailedPanel.setUpPanelTitle(currentLevelInfoModel.LevelNumber);

		levelFailedPanel.setUpScore(scoreCounter.getCurrentScore());

		panelSpawner.showLastPanelCreated (true);
	}

	private void TrackLevelFailed()
	{
		// The tracked result is CurrentGameEvent cast to LevelPlayedResult, not the injected
		// levelPlayedResult. The failing flow must therefore set CurrentGameEvent first, as
		// PlayerGaveUpCommand does.
		LevelPlayedResult levelPlayedResult = (LevelPlayedResult)this.currentLevelInfoModel.CurrentGameEvent;

		trackProgressionLevelSignal.Dispatch (levelPlayedResult, currentLevelInfoModel.LevelNumber, 
			new GPLevelDynamicInfo(starsState.GetNumberOfAchivedStars(), scoreCounter.getCurrentScore()));
	}
}
