/*
 * Fills the boss cage with the element the current level saves. At Start it looks up that element,
 * instantiates the matching prefab as a child of the cage and keeps the prefab's own local
 * position. For nume elements it also places the level number on the nume and moves the number's
 * sprites to a fixed sorting layer; the bin element gets no number. An element without a prefab
 * case throws.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

[RequireComponent(typeof(SortingLayerChanger))]
public class BossCageView : View
{

	#region Propertie
	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel {get;set;}
	#endregion
	
	#region Inspector
	public GameObject GreenNumeInCage;
	public GameObject BlueNumeInCage;
	public GameObject OrangeNumeInCage;
	public GameObject CestinoInCage;
	
	#endregion
	
	#region Private
	private const int NUMBER_SORTING_LAYER_ID = 862885461;
	#endregion

	public void Init(){
	}
	
	protected override void Awake (){
		base.Awake();
	}

	protected override void Start ()
	{
		base.Start();
		PutCageElementInCage();
	}
	
	public void PutCageElementInCage(){
		CageElement cageElement = LevelSettingsDataBanker.GetElementToSave(currentLevelInfoModel.LevelNumber);
		SetElementBehindBarsInScene(cageElement);
		if (cageElement!=CageElement.CestinoDellaSpazzaGalattica) {
			SetNumberInNume(currentLevelInfoModel.LevelNumber);
		}
	}
	
	private void SetElementBehindBarsInScene(CageElement cageElement){
		switch(cageElement){
		case CageElement.GREEN_NUME:
			InstantiateCageElement(GreenNumeInCage);
			break;
		case CageElement.BLU_NUME:
			InstantiateCageElement(BlueNumeInCage);
			break;
		case CageElement.ORANGE_NUME:
			InstantiateCageElement(OrangeNumeInCage);
			break;
		case CageElement.CestinoDellaSpazzaGalattica:
			InstantiateCageElement(CestinoInCage);
			break;
		default:
			throw new Exception("No good element!");
		}
	}
	private void InstantiateCageElement( GameObject theNumeGO){
		// localPosition is read before SetParent and restored after, so the prefab keeps its own
		// offset inside the cage whatever SetParent does to the position.
		Transform cageElement = UnityEngine.GameObject.Instantiate (theNumeGO).transform;
		Vector3 originalPosition = cageElement.localPosition;
		cageElement.SetParent(transform);
		cageElement.localPosition = originalPosition;
	}
	private void SetNumberInNume(int numb){
		// Uses the first NumeNumberPlacer in the cage's children, which is expected to come from
		// the nume just instantiated.
		NumeNumberPlacer numberPlacer = GetComponentInChildren<NumeNumberPlacer>();
		numberPlacer.PlaceNumber(numb, false, 1f);
		GetComponent<SortingLayerChanger>().ChangeAllSpriteSortingLayer(numberPlacer.transform, NUMBER_SORTING_LAYER_ID);
	}
}
