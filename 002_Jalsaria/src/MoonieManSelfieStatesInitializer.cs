/*
 * Builds the eight selfie states for the Moonie Man boss: Samantha, Peppy, Benny and Blueny, each
 * followed by a variant that adds that character's glasses sticker. Each state enables the tappi
 * of the three other faces and leaves out the one named in Description. The manager view then
 * disables that face's tappo and uses it for the webcam position and minimum scale. Index 0, plain
 * Samantha, is the state a fresh view shows first.
 */
using System.Collections.Generic;


/// <summary>
/// Sta classe ha i riferimenti a tutti gli stati di selfie di moonieman
/// </summary>
public class MoonieManSelfieStatesInitializer : BaseSelfieStatesInitializer {
	private readonly List<ISelfieState> _selfieStates;
	
	
	public MoonieManSelfieStatesInitializer() {
		var stateList = new List<ISelfieState>();


		// Worked case: in this state the view enables FacciaPeppy, FacciaBlueny and FacciaBenny,
		// and disables FacciaSamantha and every sticker, because the sticker list is empty.
		stateList.Add(new SelfieState {
			Description = "Samantha",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaBenny
			}
		});

		// This state has the same tappi as the previous one and only adds OcchialiSamantha, so
		// stepping between the two toggles just the glasses.
		stateList.Add(new SelfieState {
			Description = "Samantha with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiSamantha
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaBenny
			}
		});


		stateList.Add(new SelfieState {
			Description = "Peppy",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha,
				TappoID.FacciaBlueny,
				TappoID.FacciaBenny
			}
		});

		stateList.Add(new SelfieState {
			Description = "Peppy with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiPeppy
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha,
				TappoID.FacciaBlueny,
				TappoID.FacciaBenny
			}
		});


		stateList.Add(new SelfieState {
			Description = "Benny",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha,
				TappoID.FacciaBlueny,
				TappoID.FacciaPeppy
			}
		});

		stateList.Add(new SelfieState {
			Description = "Benny with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiBenny
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha,
				TappoID.FacciaBlueny,
				TappoID.FacciaPeppy
			}
		});


		stateList.Add(new SelfieState {
			Description = "Blueny",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha,
				TappoID.FacciaBenny,
				TappoID.FacciaPeppy
			}
		});

		stateList.Add(new SelfieState {
			Description = "Blueny with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiBlueny
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha,
				TappoID.FacciaBenny,
				TappoID.FacciaPeppy
			}
		});


		// Both the private field and the inherited SelfieStates property hold this one list
		// instance.
		_selfieStates = stateList;
		SelfieStates = _selfieStates;
	}
}
