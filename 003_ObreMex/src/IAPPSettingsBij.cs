/*
 * Maps each in-game diamond product ID to its store product ID and the store data for it. It gives
 * lookups one at a time or in bulk, a storage key for each store ID, and a text dump of the table.
 * The button view reads prices from here.
 */
using System.Collections.Generic;





public static class IAPPSettingsBij {


	public const string ANDROID_PUBLIC_KEY = "YOUR_ANDROID_PUBLIC_KEY";
	
	

	#region IAPPextID

	// diamonds
	
	private const string IAPPextID_DIAMONDS_TIER_1 = "diamonds_tier1";
	private const string IAPPextID_DIAMONDS_TIER_2 = "diamonds_tier2";
	private const string IAPPextID_DIAMONDS_TIER_3 = "diamonds_tier3";
	private const string IAPPextID_DIAMONDS_TIER_4 = "diamonds_tier4";
	private const string IAPPextID_DIAMONDS_TIER_5 = "diamonds_tier5";
	private const string IAPPextID_DIAMONDS_TIER_6 = "diamonds_tier6";




	#endregion IAPPextID


	/// <summary>
	/// Each entry's IAPPextData is built only from its store ID. Title and FormattedPrice are read
	/// from these objects later but never set here.
	/// </summary>
	public static readonly Dictionary<IAPPinID, IAPPextData> IAPPInfoTable = new Dictionary<IAPPinID, IAPPextData> {
		// diamonds:
		{ IAPPinID.D1_PILE_OF_DIAMONDS, 		new IAPPextData(IAPPextID_DIAMONDS_TIER_1) },
		{ IAPPinID.D2_SATELLITE_OF_DIAMONDS, 	new IAPPextData(IAPPextID_DIAMONDS_TIER_2) },
		{ IAPPinID.D3_UFO_OF_DIAMONDS, 		 	new IAPPextData(IAPPextID_DIAMONDS_TIER_3) },
		{ IAPPinID.D4_COMET_OF_DIAMONDS, 		new IAPPextData(IAPPextID_DIAMONDS_TIER_4) },
		{ IAPPinID.D5_PLANET_OF_DIAMONDS, 		new IAPPextData(IAPPextID_DIAMONDS_TIER_5) },
		{ IAPPinID.D6_GALAXY_OF_DIAMONDS, 		new IAPPextData(IAPPextID_DIAMONDS_TIER_6) },
	};




	/// <summary>
	/// Returns the values in the table's enumeration order, one entry for each table row.
	/// </summary>
	public static string[] GetAllIAPPextIDs() {
		List<string> allMyIAPPextIDasList = new List<string>();
		foreach(KeyValuePair<IAPPinID, IAPPextData> kvp in IAPPInfoTable) {
			allMyIAPPextIDasList.Add( kvp.Value.IAPPextID );
		}
		return allMyIAPPextIDasList.ToArray();
	}

	/// <summary>
	/// Returns the table's own data objects, in the same order as GetAllIAPPextIDs.
	/// </summary>
	public static IAPPextData[] GetAllIAPPextData() {
		List<IAPPextData> allMyIAPPextDataAsList = new List<IAPPextData>();
		foreach(KeyValuePair<IAPPinID, IAPPextData> kvp in IAPPInfoTable) {
			allMyIAPPextDataAsList.Add( kvp.Value );
		}
		return allMyIAPPextDataAsList.ToArray();
	}

	
	public static string GetIAPPextID(IAPPinID iappInID) {
		return IAPPInfoTable[iappInID].IAPPextID;
	}
	
	/// <summary>
	/// The dictionary indexer throws KeyNotFoundException for an ID that is not in the table.
	/// </summary>
	public static IAPPextData GetIAPPextData(IAPPinID iappInID) {
		return IAPPInfoTable[iappInID];
	}



	#region diamonds
	// per la storazione del amount di diamonds comprato per ogni tier sulla base di iappExtIDs
	public static string getDiamondStorageKeyFromIAPPextID(string IAPPextID) {
		// An unknown store ID falls through every case and returns the tier 1 key. For example,
		// "diamonds_tier9" maps to "diamondcachekey_tier1".
		string diamondStorageKey = "diamondcachekey_tier1";
		switch (IAPPextID) {
		case IAPPextID_DIAMONDS_TIER_1:
			diamondStorageKey = "diamondcachekey_tier1";
			break;
		case IAPPextID_DIAMONDS_TIER_2:
			diamondStorageKey = "diamondcachekey_tier2";
			break;
		case IAPPextID_DIAMONDS_TIER_3:
			diamondStorageKey = "diamondcachekey_tier3";
			break;
		case IAPPextID_DIAMONDS_TIER_4:
			diamondStorageKey = "diamondcachekey_tier4";
			break;
		case IAPPextID_DIAMONDS_TIER_5:
			diamondStorageKey = "diamondcachekey_tier5";
			break;
		case IAPPextID_DIAMONDS_TIER_6:
			diamondStorageKey = "diamondcachekey_tier6";
			break;
		}
		return diamondStorageKey;
	}

	#endregion diamonds



	/// <summary>
	/// Builds one line for each entry, with the store ID, title and formatted price.
	/// </summary>
	public static string printIAPPInfoTable() {
		string ipStr = "\n";
		foreach (KeyValuePair<IAPPinID, IAPPextData> kvp in IAPPInfoTable) {
			ipStr += string.Format("ProductID: {0}, Title: {1}, Price: {2} \n", 
			                       kvp.Value.IAPPextID, kvp.Value.Title, kvp.Value.FormattedPrice);
		}
		return ipStr;
	} 
}
