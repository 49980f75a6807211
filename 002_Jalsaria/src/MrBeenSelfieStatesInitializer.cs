/*
 * Builds six selfie states for the Mr Been boss over the faces Benny, Samantha and Peppy. Each
 * state enables the tappi of the other two faces and leaves out the one named in Description, and
 * each glasses variant adds that face's sticker. Plain Benny comes first and Benny with glasses
 * comes last, so the two sit at opposite ends of the stepping order.
 */
using System.Collections.Generic;


/// <summary>
/// Sta classe ha i riferimenti a tutti gli stati di selfie di mrbeen
/// </summary>
public class MrBeenSelfieStatesInitializer : BaseSelfieStatesInitializer {
	private readonly List<ISelfieState> _selfieStates;
	
	public MrBeenSelfieStatesInitializer() {
		var stateList = new List<ISelfieState>();

		// This is index 0, the state a fresh manager view shows first.
		stateList.Add(new SelfieState {
			Description = "Benny",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaPeppy,
				TappoID.FacciaSamantha
			}
		});

		stateList.Add(new SelfieState {
			Description = "Samantha",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaBenny,
				TappoID.FacciaPeppy
			}
		});

		stateList.Add(new SelfieState {
			Description = "Samantha with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiSamantha
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaBenny,
				TappoID.FacciaPeppy
			}
		});


		stateList.Add(new SelfieState {
			Description = "Peppy",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		stateList.Add(new SelfieState {
			Description = "Peppy with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiPeppy
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaBenny,
				TappoID.FacciaSamantha
			}
		});

		// The tappi list is the plain Benny set in reverse order; Contains ignores order, so both
		// states enable the same tappi.
		stateList.Add(new SelfieState {
			Description = "Benny with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiBenny
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha,
				TappoID.FacciaPeppy
			}
		});

		_selfieStates = stateList;
		SelfieStates = _selfieStates;
	}
}
