/*
 * Controls which stickers and tappi under this view are visible for the current selfie state.
 * SetBossID loads the boss's state list, collects the stickers and tappi from the view's
 * grandchildren, and applies the state. NextState and PrevState move the index and apply the state
 * again. Applying a state also records the position and minimum scale of a disabled tappo, which
 * the webcam getters return. SetBossID must run before the state, drag and list methods, because
 * they read the lists it fills.
 */
using System.Collections.Generic;
using System.Linq;
using ObreMex.Utils.Math;
using strange.extensions.mediation.impl;
using UnityEngine;


public class
	SelfieStatesManagerView : View,
		IDebuggable {
	/// <summary>
	/// Lista di tutti gli sticker nella scena
	/// </summary>
	private List<ISticker> inSceneStickers;

	private List<ITappo> inSceneTappi;

	private List<ISelfieState> _selfieStates;

	/// <summary>
	/// Both webcam values come from the last disabled tappo found in InternalStateUpdate, and they
	/// keep their default zero values until a state disables one.
	/// </summary>
	private Vector2 _webcamPosition;
	private float _webcamMinScale;
	/// <summary>
	/// This is the index into _selfieStates; it starts at 0 and SetBossID does not reset it.
	/// </summary>
	private int _currentState = 0;


	public void SetBossID(IDCharacters bossID) {
		_selfieStates = SelfieStatesBijector.GetSelfieStates(bossID);
		// Stickers and tappi are collected after the states are loaded and before
		// InternalStateUpdate, which loops over both lists.
		inSceneStickers = FindAllObjectes<ISticker>();
		inSceneTappi = FindAllObjectes<ITappo>();
		InternalStateUpdate();
	}

	public void DebugMe() {
		// Each ID is followed by a newline; with no stickers, the logged text is an empty string.
		var allstickerConcatenated = inSceneStickers.Aggregate(string.Empty,
			(current, sticker) => current + sticker.GetID() + "\n");

		Debug.Log(allstickerConcatenated);
	}

	public void DisableDrag() {
		for (var i = 0; i < inSceneStickers.Count; i++) {
			inSceneStickers[i].DisableDrag();
			inSceneStickers[i].DisableRotation();
			inSceneStickers[i].DisableScale();
		}
	}

	public void EnableDrag() {
		for (var i = 0; i < inSceneStickers.Count; i++) {
			inSceneStickers[i].EnableDrag();
			inSceneStickers[i].EnableRotation();
			inSceneStickers[i].EnableScale();
		}
	}

	public Vector2 GetCurrentWebcamPosition() {
		return _webcamPosition;
	}

	public float GetCurrentWebcamMinScale() {
		return _webcamMinScale;
	}

	public ISelfieState GetCurrentState() {
		return _selfieStates[_currentState];
	}

	public void NextState() {
		// The state count of the boss set last is passed as the modulus.
		GMath.ModularIncrement(ref _currentState, _selfieStates.Count);
		InternalStateUpdate();
	}

	public void PrevState() {
		GMath.ModularDecrement(ref _currentState, _selfieStates.Count);
		InternalStateUpdate();
	}

	private void InternalStateUpdate() {
		var enabledStickers = _selfieStates[_currentState].EnabledStickerList;
		var enabledTappi = _selfieStates[_currentState].EnabledTappiList;

		// A sticker is shown only if its ID is in the state's list, so an empty list hides all of
		// them.
		for (var i = 0; i < inSceneStickers.Count; i++) {
			if (enabledStickers.Contains(inSceneStickers[i].GetID()))
				inSceneStickers[i].Enable();
			else
				inSceneStickers[i].Disable();
		}

		for (var i = 0; i < inSceneTappi.Count; i++) {
			if (enabledTappi.Contains(inSceneTappi[i].GetID())) {
				inSceneTappi[i].Enable();
			} else {
				// Each disabled tappo overwrites the webcam values, so when several are disabled,
				// the last one in scan order wins.
				inSceneTappi[i].Disable();

				_webcamPosition = ((MonoBehaviour) inSceneTappi[i]).transform.localPosition;
				_webcamMinScale = inSceneTappi[i].GetWebcamMinScale();
			}
		}
	}

	public List<ITappo> GetEnabledTappi() {
		var list = new List<ITappo>();
		for (var i = 0; i < inSceneTappi.Count; i++) {
			// Filters by IsActive rather than by the current state's list, and builds a new list
			// on each call.
			if (inSceneTappi[i].IsActive()) {
				list.Add(inSceneTappi[i]);
			}
		}

		return list;
	}

	public List<ISticker> GetEnabledStickers() {
		var list = new List<ISticker>();
		for (var i = 0; i < inSceneStickers.Count; i++) {
			if (inSceneStickers[i].IsActive()) {
				list.Add(inSceneStickers[i]);
			}
		}

		return list;
	}

	/// <summary>
	/// Only grandchildren of this view are searched; a component on a direct child or at any deeper
	/// level is not found. For example, View, Group, Sticker yields the sticker, but View, Sticker
	/// does not.
	/// </summary>
	private List<T> FindAllObjectes<T>() {
		var allObjecets = new List<T>();
		var transformPersonaggio = transform;
		var allFirstLevelChild = scanForChilds(transformPersonaggio);
		for (var i = 0; i < allFirstLevelChild.Count; i++)
			allObjecets.AddRange(scanForChildrenStickers<T>(allFirstLevelChild[i]));

		return allObjecets;
	}

	/// <summary>
	/// Restituisce tutti i Transform figli di "transformToScan" (Un solo livello)
	/// </summary>
	/// <param name="transformToScan"></param>
	/// <returns></returns>
	private List<Transform> scanForChilds(Transform transformToScan) {
		var childCount = transformToScan.childCount;
		var outList = new List<Transform>();
		for (var i = 0; i < childCount; i++) {
			outList.Add(transformToScan.GetChild(i));
		}

		return outList;
	}


	/// <summary>
	/// Dato il transform "transformToScan" viene restituita la lista di tutti gli sticker al primo livello piu' profondo
	/// </summary>
	/// <param name="transformToScan"></param>
	/// <returns></returns>
	private List<T> scanForChildrenStickers<T>(Transform transformToScan) {
		var all_stickers = new List<T>();

		var allChilds = scanForChilds(transformToScan);

		for (var i = 0; i < allChilds.Count; i++) {
			var t = allChilds[i].GetComponent<T>();

			if (t != null)
				all_stickers.Add(t);
		}

		return all_stickers;
	}
}
