using System;
using System.Collections.Generic;

public class SelfieStatesBijector {

	/// <summary>
	/// Builds a new initializer, and so new state lists, on every call. Any character not listed
	/// here throws, so a new character needs a case here.
	/// </summary>
	public static List<ISelfieState> GetSelfieStates(IDCharacters bossID) {
		ISelfieStatesInitializer initializer = null;

		switch (bossID) {
			case IDCharacters.MRBEEN:
				initializer = new MrBeenSelfieStatesInitializer();
				break;
			case IDCharacters.MOONIEMAN:
				initializer = new MoonieManSelfieStatesInitializer();
				break;
			case IDCharacters.VAMPYMAN:
				initializer = new VampyManSelfieStatesInitializer();
				break;
			case IDCharacters.SCARYJOHN:
				// SCARYJOHN maps to the JohnOneEye initializer. The enum name and the class name
				// differ.
				initializer = new JohnOneEyeSelfieStatesInitializer();
				break;
			case IDCharacters.JUSTYMAN:
				initializer = new JustyManSelfieStatesInitializer();
				break;
			default:
				throw new Exception("Error in selfie states bijector");
		}

		return initializer.GetStatesList();
	}
}
