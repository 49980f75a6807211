/*
 * Builds the four selfie states for the Justy Man boss as two pairs, Fury and Samantha, each plain
 * and then with its own glasses sticker. Every state enables only the tappo of the other face, so
 * the face named in Description is the one left out. The order of the list is the order in which
 * the manager view steps through the states.
 */
using System.Collections.Generic;


/// <summary>
/// Sta classe ha i riferimenti a tutti gli stati di selfie di justyman
/// </summary>
public class JustyManSelfieStatesInitializer : BaseSelfieStatesInitializer {
	private readonly List<ISelfieState> _selfieStates;
	
	public JustyManSelfieStatesInitializer() {
		var stateList = new List<ISelfieState>();

		// With an empty sticker list, the view hides every sticker while this state is shown.
		stateList.Add(new SelfieState {
			Description = "Fury",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha
			}
		});


		stateList.Add(new SelfieState {
			Description = "Fury with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiFury
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaSamantha
			}
		});


		stateList.Add(new SelfieState {
			Description = "Samantha",
			EnabledStickerList = new List<StickerID>(),
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaFury
			}
		});


		stateList.Add(new SelfieState {
			Description = "Samantha with glasses",
			EnabledStickerList = new List<StickerID> {
				StickerID.OcchialiSamantha
			},
			EnabledTappiList = new List<TappoID> {
				TappoID.FacciaFury
			}
		});


		// The same list instance is kept in the private field and exposed through the inherited
		// SelfieStates property.
		_selfieStates = stateList;
		SelfieStates = _selfieStates;
	}
}
