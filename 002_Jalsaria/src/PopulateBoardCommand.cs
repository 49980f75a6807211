/*
 * Sets up the board from the BoxContent array carried by PopulateBoardSignal. For each entry it
 * turns the box id into matrix coordinates. It records any nume in the numes matrix and marks the
 * box filled, then spawns the nume GameObject under the box and prepares it for automatic
 * placement. It freezes the box when the entry says so.
 */
using UnityEngine;

public class PopulateBoardCommand : strange.extensions.command.impl.Command 
{
	[Inject]
	public BoxContent[] boxContents{get; set;}		
	[Inject]
	public IMatrixNumes matrixNumes{get;set;}
	[Inject]
	public IMatrixFreeze matrixFreeze{get;set;}
	[Inject]
	public IMatrixBoxes matrixBoxes{get;set;}
	
	public override void Execute ()
	{
		// The spawner is looked up once and reused for every box.
		FullNumeSpawner myNumeSpawner = GameObject.Find("FULL_NUME_SPAWNER_GO").GetComponent<FullNumeSpawner>();

		foreach (BoxContent boxContent in boxContents)
		{			
			
			MatrixCoordinates matrixCoordinates = matrixBoxes.GetMatrixCoordinatesFromIDBox(boxContent.BoxId);
			
			if (boxContent.ContainsNume)
			{
				matrixNumes.insertNume(boxContent.NumeInTheBox,matrixCoordinates);
				matrixBoxes.fillBox(matrixCoordinates);
				
				string boxGOName = GONamesBijector.getGOBoxNameFromIDBox(boxContent.BoxId);
				
				GameObject boxGO = GameObject.Find(boxGOName);
				BoxView boxView = boxGO.GetComponent<BoxView>();
				
				// The nume must be spawned under the box before GetComponentInChildren, otherwise
				// no FullNumeView would be found.
				myNumeSpawner.spawnFullNume(boxContent.NumeInTheBox,boxGO.transform);
				boxView.fillTheBox();
				FullNumeView myFullNumeView = boxGO.GetComponentInChildren<FullNumeView>();
				myFullNumeView.InitOperationsForAutomaticBoardPopulation();
				
			}
			// Freezing is done after the spawn, so a freeze that reaches BoxView.freezeBoxVisually
			// finds the nume child and takes its colour.
			if (boxContent.IsFreezed)
			{
				matrixFreeze.freezeBox(matrixCoordinates,boxContent.MovesToBeFreezed,false);
			}
			
      
		}
	}	
}
