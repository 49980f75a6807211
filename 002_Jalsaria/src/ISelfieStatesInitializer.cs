using System.Collections.Generic;

/// <summary>
/// Gives the selfie poses of one character, in the order they are cycled through.
/// </summary>
public interface ISelfieStatesInitializer {
	List<ISelfieState> GetStatesList ();
}
