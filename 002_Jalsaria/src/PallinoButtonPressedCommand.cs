/*
 * Handles a level-button press carrying an injected level number. With no lives left it opens the
 * lives panel; otherwise it opens the pre-play panel for that level.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;


	public class PallinoButtonPressedCommand : Command
	{

		[Inject]
		public int levelNumberFromPallino{get;set;}

		[Inject]
		public ILivesModel livesModel{get;set;}

		[Inject]
		public ShowPrePlayPanelDynamicSignal showPrePlayPanelDynamicSignal{ get;set;}

		[Inject]
		public ShowLivesPanelDynamicSignal showLivesPanelDynamicSignal{get;set;}
		
		public override void Execute ()
		{

			if(livesModel.areLivesEmpty())
			{
				showLivesPanelDynamicSignal.Dispatch();
			}
			else
			{
				showPrePlayPanelDynamicSignal.Dispatch(levelNumberFromPallino);
			}

		}
	}
