/*
 * Creates panels by name and brings them on screen. onlyCreateIt purifies the name and refuses one
 * whose bare name is already listed as on screen. Otherwise it reads the panel's entry from
 * PanelsInfoBijector, picks a start offset from the entry's anchor, and either takes an instance
 * from the named spawn pool or loads and instantiates a resource. The new Transform and its entry
 * are kept in the shared fields lastPanelCreated and panelInfoObject. showLastPanelCreated works
 * only on those fields, so it must follow a successful onlyCreateIt. Names leave the on-screen
 * list only through unPanelloEUscitoDiScena.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

public class CommonPanelSpawnerView : View
{

	PanelInfoObject panelInfoObject;
	/// <summary>
	/// Holds purified names, so "Folder/X(Clone)" and "X" count as the same panel.
	/// </summary>
	List<string> nomiPannelliInScena;

	PathologicalGames.SpawnPool allPanelsPond;

	Vector3 panelAnchorPosition;

	PathologicalGames.SpawnPool panelSpawnPool;

	Transform lastPanelCreated;

	GeneralPanelAnimatorController gpac;

	/// <summary>
	/// Start offsets per anchor; any anchor not matched in getSpawnTransfromFromSpawnAnchor starts
	/// at Vector3.zero.
	/// </summary>
	readonly Vector3 FromTop    = new Vector3(   0f,  200f, 0f );
	readonly Vector3 FromLeft   = new Vector3(-150f,    0f, 0f );
	readonly Vector3 FromRight  = new Vector3( 150f,    0f, 0f );
	readonly Vector3 FromBottom = new Vector3(   0f, -200f, 0f );

	[Inject] public IGameFlowModel 			gameFlowModel {get;set;}
	[Inject] public PlaySoundFxDDDSignal 	PlaySoundFxDddSignal{get;set;}
	[Inject] public PanelEnteredInSceneDDDSignal 	panelEnteredInSceneDDDSignal { get; set; }
	[Inject] public BuyPanelEnteredInSceneDDDSignal 	buyPanelEnteredInSceneDDDSignal { get; set; }

	protected override void Awake ()
	{
		nomiPannelliInScena = new List<string>();
	}

	public void init()
	{
	}

	public Transform CreateAndShowIt(string panelName)
	{
		// A null from onlyCreateIt means the panel was already on screen; nothing is shown and
		// null is returned.
		if(onlyCreateIt(panelName)!=null){
			showLastPanelCreated();
		}else{
			return null;
		}
		return lastPanelCreated;
	}

	public Transform onlyCreateIt(string originalPanelName)
	{
		// Example: "UnatantumPanels/OtherPanels/RATE_TRIPPY_PANEL" purifies to
		// "RATE_TRIPPY_PANEL".
		string p = PanelsInfoBijector.PurifyName(originalPanelName);
		if(nomiPannelliInScena.Contains(p))
		{
			Debug.LogWarningFormat("Il pannello {0} e' gia' in scena, non verra' creato.",originalPanelName);
			return null;
		}
		// The table is indexed with the unpurified name, so it must equal a key exactly; an
		// unknown name makes the Dictionary indexer throw KeyNotFoundException.
		panelInfoObject = PanelsInfoBijector.panelInfoTable[originalPanelName];
		panelAnchorPosition = this.getSpawnTransfromFromSpawnAnchor(panelInfoObject.PanelSpawnAnchor);
		if(panelInfoObject.isPonded())
		{
			onlySpawnIt(originalPanelName);
		}
		else
		{
			onlyInstantiateIt(originalPanelName);
		}

		// Renaming to the bare name makes the GameObject's name equal the entry added to
		// nomiPannelliInScena.
		lastPanelCreated.name = p;
		nomiPannelliInScena.Add(p);
		return lastPanelCreated;
	}

	public void showLastPanelCreated(bool playPanelSpawnSound = true)
	{
		// Dispatched before the animation starts. PanelStackControllerMediator reacts by pushing
		// the panel and setting its sorting layer.
		panelEnteredInSceneDDDSignal.Dispatch(lastPanelCreated);
		#region Test4
		if (gameFlowModel.CurrentScene == SceneType.MainScreen)
		{
			// Only on the main screen, a buy panel is moved under this object's first child and
			// placed at that child's origin.
			Test4ChangePHPosition();
		}
		#endregion
		// Assumes every panel carries a GeneralPanelAnimatorController. The pooled flag is copied
		// to it before enterInScene runs.
		gpac = lastPanelCreated.GetComponent<GeneralPanelAnimatorController>();
		gpac.isPonded = panelInfoObject.isPonded();
		gpac.enterInScene();
		if (playPanelSpawnSound)
		{
			PlaySoundFxDddSignal.Dispatch("PanelEnterInScene");
		}
		checkForABuyPanel();
	}

	private void Test4ChangePHPosition()
	{
		if (panelInfoObject.isABuyPanel())
		{
			GameObject tgo = transform.GetChild(0).gameObject;
			lastPanelCreated.transform.SetParent(tgo.transform);
			lastPanelCreated.localPosition = Vector3.zero;
		}
	}

	void onlySpawnIt(string panelName)
	{
		// Uses the pool name stored by B_SetPond, and the table key as the prefab name inside that
		// pool.
		panelSpawnPool = SpawnFinder.findSpanwPool(panelInfoObject.PanelSpawnPoolName);
		lastPanelCreated = panelSpawnPool.Spawn(panelName, panelAnchorPosition, Quaternion.identity, this.transform);

	}

	void onlyInstantiateIt(string panelName)
	{
		// The table key is used as the Resources path, which is why entries without a pool carry
		// folder prefixes.
		GameObject panelGO = Instantiate(Resources.Load(panelName), panelAnchorPosition, Quaternion.identity) as GameObject;
		lastPanelCreated = panelGO.transform;
		lastPanelCreated.transform.SetParent(this.transform);
	}

	void checkForABuyPanel()
	{
		//controllo se sto istanziando un buypanel
		if (panelInfoObject.isABuyPanel())
		{
			buyPanelEnteredInSceneDDDSignal.Dispatch();
		}
	}

	public void unPanelloEUscitoDiScena(string panelName)
	{
		// Expects the bare name as stored by onlyCreateIt; List.Remove returns false and changes
		// nothing for a name that is not present.
		nomiPannelliInScena.Remove(panelName);
	}

	/// <summary>
	/// Example: FROM_BOTTOM gives (0, -200, 0).
	/// </summary>
	Vector3 getSpawnTransfromFromSpawnAnchor(PanelsSpawnAnchors panelSpawnAnchor)
	{
		Vector3 spawnTransform = Vector3.zero;
		switch (panelSpawnAnchor)
		{
			case PanelsSpawnAnchors.FROM_TOP:
				spawnTransform = FromTop;
			break;
			case PanelsSpawnAnchors.FROM_LEFT:
				spawnTransform = FromLeft;
			break;
			case PanelsSpawnAnchors.FROM_RIGHT:
				spawnTransform = FromRight;
			break;
			case PanelsSpawnAnchors.FROM_BOTTOM:
				spawnTransform = FromBottom;
			break;
		}
		return spawnTransform;
	}

}
