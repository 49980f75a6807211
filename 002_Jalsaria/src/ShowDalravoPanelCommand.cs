/*
 * Picks the boss panel for the current level and dispatches its path to be shown. Levels 10, 25,
 * 40, 60 and 80 each map to one panel, matching BraretraBijector.GetLevelNumberByBossID.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using strange.extensions.injector.api;

public class ShowDalravoPanelCommand : Command {

	[Inject]
	public IGameTargets gameTargets{get;set;}
	
	[Inject]
	public ILevelSettings levelSettings{get;set;}
	
	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel{get;set;}
	
	[Inject]
	public ShowPanelSignal showPanelSignal {get;set;}
	
	[Inject]
	public WaitThisNotParallelDDDSignal waitThisNotParallelDDDSignal {get;set;}
	
	public override void Execute ()
	{
		
		showPanelSignal.Dispatch( getBraretraPanelFromLevelPlayed());
	}
	
	private string getBraretraPanelFromLevelPlayed()
	{
		string result = string.Empty;
		switch (currentLevelInfoModel.LevelNumber) {
		    case 10:	//BEEN
				result = "UnatantumPanels/BraretraPanels/BRARETRA1_BEEN_PANEL";
				break;
			case 25:	//MOONIEMAN
				result = "UnatantumPanels/BraretraPanels/BRARETRA2_MOONIEMAN_PANEL";
				break;
			case 40:	//VAMPYMAN
				result = "UnatantumPanels/BraretraPanels/BRARETRA3_VAMPYMAN_PANEL";
				break;
			case 60:	//JOHN
				result = "UnatantumPanels/BraretraPanels/BRARETRA4_JOHN_PANEL";
				break;
			case 80:	//JUSTY
				result = "UnatantumPanels/BraretraPanels/BRARETRA5_JUSTY_PANEL";
				break;
			default:
				// Any other level throws, so this command must run only on one of those five
				// levels; e.g. level 11 throws.
				throw new UnityException("NO GOOD BOSS LEVEL NUMBER = " + currentLevelInfoModel.LevelNumber);
		}
		return result;
	}
}
