/*
 * Defines three selfie states, each with a description, its enabled stickers and its enabled
 * tappi, and passes them to the base class so GetStatesList returns them.
 */
using UnityEngine;
using System.Collections.Generic;

public class JohnOneEyeSelfieStatesInitializer : BaseSelfieStatesInitializer 
{
	readonly List<ISelfieState> _selfieStates = new List<ISelfieState>
	{
		new SelfieState
		{
			Description = "Blueny",
			EnabledStickerList = new List<StickerID>{},
			EnabledTappiList = new List<TappoID>{TappoID.FacciaPeppy}
		},
		new SelfieState
		{
			Description = "Peppy",
			EnabledStickerList = new List<StickerID>{},
			EnabledTappiList = new List<TappoID>{TappoID.FacciaBlueny}
		},
		new SelfieState
		{
			Description = "Peppy with glasses",
			EnabledStickerList = new List<StickerID>{StickerID.OcchialiPeppy},
			EnabledTappiList = new List<TappoID>{TappoID.FacciaBlueny}
		},
	};

	public JohnOneEyeSelfieStatesInitializer()
	{
		// Setting SelfieStates here is what keeps GetStatesList from throwing.
		SelfieStates = _selfieStates;
	}
}
