/*
 * Extension that turns a sticker GameObject's name into a StickerID by removing the first "_NOCU"
 * and parsing the rest as an enum member name.
 */
using System;

public static class StickerIDsBijector {
	/// <summary>
	/// Dato lo sticker in input, viene recuperato lo stickerID corretto
	/// </summary>
	/// <param name="stickerObject"></param>
	/// <returns></returns>
	public static StickerID GetStickerIdByObject(this Sticker stickerObject) {
		StickerID outID;

		var indexNOCU = stickerObject.name;

		// Example: "OcchialiFury_NOCU" becomes "OcchialiFury". An unknown name is reported as a
		// generic Exception that quotes it.
		if (indexNOCU.Contains("_NOCU")) {
			var index = indexNOCU.IndexOf("_NOCU", StringComparison.Ordinal);
			if (indexNOCU.Length > index) {
				indexNOCU = indexNOCU.Remove(index, "_NOCU".Length);
			}
		}

		try {
			outID = (StickerID) Enum.Parse(typeof(StickerID), indexNOCU);
		} catch (ArgumentException) {
			throw new Exception("'" + indexNOCU +
			                    "' not present in 'StickerID' enum. Please add it or rename your GameObject.");
		}

		return outID;
	}
}
