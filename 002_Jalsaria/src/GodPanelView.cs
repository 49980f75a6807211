/*
 * Debug panel that, at Start, hides all four zones and destroys any gameplay content already
 * placed. It then shows only the zone for gameFlowModel.CurrentScene. For the gameplay scene it
 * first instantiates a prefab from Resources under GameplayZone. ShowLevelProgressGodPanel opens a
 * separate panel by dispatching its resource path on ShowPanelSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;


public class GodPanelView : View {

	public GameObject MainScreenZone;
	public GameObject SerpeZone;
	public GameObject GameplayZone;
	public GameObject DalravoZone;

	private const string GAMEPLAY_ZONE_CONTENT_PATH = "DebugPurpose/GamePlayZoneContent";

	#region Injects
	[Inject]
	public IGameFlowModel gameFlowModel{ get; set; }
	[Inject]
	public ShowPanelSignal ShowPanelSignal{ get; set; }
	#endregion

	protected override void Start ()
	{
		base.Start ();
		EnableOnlyAllowedButton ();
	}

	public void ShowLevelProgressGodPanel(){
		ShowPanelSignal.Dispatch ("DebugPurpose/LevelProgressGodPowersPanel");
	}

	private void EnableOnlyAllowedButton ()
	{
		DisableAllZone ();
		// A scene value outside these four cases leaves every zone hidden.
		switch (gameFlowModel.CurrentScene) {
		case SceneType.GAMEPLAY:
			InstantiateGameplayZone ();
			GameplayZone.SetActive (true);
			break;
		case SceneType.MAIN:
			MainScreenZone.SetActive (true);
			break;
		case SceneType.SERPE:
			SerpeZone.SetActive (true);
			break;
		case SceneType.DALRAVO:
			DalravoZone.SetActive (true);
			break;
		}
	}

	private void DisableAllZone ()
	{
		GameplayZone.SetActive (false);
		MainScreenZone.SetActive (false);
		SerpeZone.SetActive (false);
		DalravoZone.SetActive (false);
		RemoveGameplayZone ();
	}

	private void InstantiateGameplayZone ()
	{
		// If Resources.Load finds no asset at the path it returns null, and Instantiate then
		// throws.
		Transform gameplayPanel = Instantiate (Resources.Load<GameObject> (GAMEPLAY_ZONE_CONTENT_PATH)).transform;
		gameplayPanel.SetParent (GameplayZone.transform);
		gameplayPanel.localPosition = Vector3.zero;
	}

	private void RemoveGameplayZone ()
	{
		// Only the first child is destroyed, and Destroy takes effect at the end of the frame, not
		// at once.
		if (GameplayZone.transform.childCount != 0) {
			Destroy (GameplayZone.transform.GetChild (0).gameObject);
		}
	}
}
