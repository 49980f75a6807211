/*
 * Builds ten selfie states for the Vampy Man boss over five faces: Peppy, Blueny, Fury, Benny and
 * Samantha, each plain and then with its own glasses sticker. Every state enables the tappi of the
 * four other faces and leaves out the one named in Description. The manager view disables that
 * face's tappo and takes it as the webcam position and minimum scale.
 */
using System.Collections.Generic;


/// <summary>
/// Sta classe ha i riferimenti a tutti gli stati di selfie di vampyman
/// </summary>
public class VampyManSelfieStatesInitializer : BaseSelfieStatesInitializer {
	private readonly List<ISelfieState> _selfieStates;
	
	public VampyManSelfieStatesInitializer() {
		var stateList = new List<ISelfieState>();

		// This is index 0: a fresh manager view opens on Peppy with no stickers shown, because the
		// sticker list is empty.
		stateList.Add(new SelfieState {
			Description = "Peppy",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaBlueny,
				TappoID.FacciaFury,
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		// This state adds OcchialiPeppy on top of the same four tappi, so moving from the previous
		// state changes only the glasses.
		stateList.Add(new SelfieState {
			Description = "Peppy with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiPeppy
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaBlueny,
				TappoID.FacciaFury,
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		stateList.Add(new SelfieState {
			Description = "Blueny",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaFury,
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		stateList.Add(new SelfieState {
			Description = "Blueny with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiBlueny
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaFury,
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		// From here on FacciaFury is the tappo left out, and FacciaPeppy returns to the enabled
		// set.
		stateList.Add(new SelfieState {
			Description = "Fury",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		stateList.Add(new SelfieState {
			Description = "Fury with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiFury
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		stateList.Add(new SelfieState {
			Description = "Benny",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaFury,
				TappoID.FacciaSamantha
			}
		});

		stateList.Add(new SelfieState {
			Description = "Benny with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiBenny
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaFury,
				TappoID.FacciaSamantha
			}
		});

		// The last pair leaves out FacciaSamantha, so the view takes the webcam values from that
		// tappo, provided it is the only disabled tappo in the scene.
		stateList.Add(new SelfieState {
			Description = "Samantha",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaFury,
				TappoID.FacciaBenny
			}
		});

		stateList.Add(new SelfieState {
			Description = "Samantha with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiSamantha
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaBlueny,
				TappoID.FacciaFury,
				TappoID.FacciaBenny
			}
		});

		// The list is stored in both the private field and the inherited SelfieStates property.
		_selfieStates = stateList;
		SelfieStates = _selfieStates;
	}
}
