/*
 * Maps a boss ID to the initializer for its selfie states and returns that initializer's list. A
 * new initializer, and so a new set of state lists, is created on every call.
 */
using System;
using System.Collections.Generic;

public class SelfieStatesBijector {

	public static List<ISelfieState> GetSelfieStates(IDCharacters bossID) {
		ISelfieStatesInitializer initializer = null;

		switch (bossID) {
			case IDCharacters.MR_BEEN_EVIL:
				initializer = new MrBeenSelfieStatesInitializer();
				break;
			case IDCharacters.MOONIEMAN_EVIL:
				initializer = new MoonieManSelfieStatesInitializer();
				break;
			case IDCharacters.VAMPY_MAN_EVIL:
				initializer = new VampyManSelfieStatesInitializer();
				break;
			case IDCharacters.JOHN_ONE_EYE_EVIL:
				initializer = new JohnOneEyeSelfieStatesInitializer();
				break;
			case IDCharacters.JUSTY_MAN_EVIL:
				initializer = new JustyManSelfieStatesInitializer();
				break;
			// Any boss other than the five listed throws, so the caller never gets an empty list
			// to fall back on.
			default:
				throw new Exception("Error in selfie states bijector");
		}

		return initializer.GetStatesList();
	}
}
