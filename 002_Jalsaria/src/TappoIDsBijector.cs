using System;

public static class TappoIDsBijector {
	/// <summary>
	/// Dato il tappo in input, viene recuperato il tappoID corretto
	/// </summary>
	/// <param name="tappoObject"></param>
	/// <returns></returns>
	public static TappoID GetTappoIdByObject(this Tappo tappoObject) {
		TappoID outID;

		// Uses the same naming rule as stickers: the first "_NOCU" is removed, and the rest must
		// equal a TappoID name exactly. For example, "FacciaBenny_NOCU" becomes "FacciaBenny".
		var indexNOCU = tappoObject.name;

		if (indexNOCU.Contains("_NOCU")) {
			var index = indexNOCU.IndexOf("_NOCU", StringComparison.Ordinal);
			if (indexNOCU.Length > index) {
				indexNOCU = indexNOCU.Remove(index, "_NOCU".Length);
			}
		}

		try {
			outID = (TappoID) Enum.Parse(typeof(TappoID), indexNOCU);
		} catch (ArgumentException) {
			// An unknown name stops execution here rather than returning a default ID.
			throw new Exception("'" + indexNOCU +
			                    "' not present in 'TappoID' enum. Please add it or rename your GameObject.");
		}

		return outID;
	}
}
