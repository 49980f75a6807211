/*
 * Logs Waller's running animations, erected thin walls and erected walls when DebugMe is called,
 * each group toggled by an inspector flag. The most recently awakened instance is kept in a static
 * field and handed out by GetInstance, which returns null before any Awake.
 */
using UnityEngine;
using System.Collections.Generic;



public class WallerDebugger : MonoBehaviour, IDebuggable {

	private static WallerDebugger thisIsMe;

	[Header("What do you want to degub?")]
	public bool ACTIVE_ANIMATIONS = true;
	public bool ACTIVE_THIN_WALLS = true;
	public bool ACTIVE_WALLS = true;

	private void Awake()
	{
		thisIsMe = this;
	}

	public void DebugMe()
	{
		if (ACTIVE_ANIMATIONS) {
			DebugActiveAnimations ();
		}

		if (ACTIVE_THIN_WALLS) {
			DebugActiveThinWalls ();
		}

		if (ACTIVE_WALLS) {
			DebugActiveWalls ();
		}
	}

	private void DebugActiveAnimations()
	{
		PrintCollection ("Active animations: ", "NO active animations", Waller.GetCurrentlyActiveAnimations ());
	}

	private void DebugActiveThinWalls()
	{
		PrintCollection ("Active THIN walls: ", "No active THIN walls", Waller.GetCurrentlyActiveThinWalls ());
	}

	private void DebugActiveWalls()
	{
		PrintCollection ("Active walls: ", "No active walls", Waller.GetCurrentlyActiveWalls ());
	}

	/// <summary>
	/// Two items log as the prefix, a newline, then one item per line joined by commas; an empty
	/// list logs the prefix with the empty message.
	/// </summary>
	private void PrintCollection<T>(string prefix, string emptyList, List<T> collection){
		var collectionString = emptyList;

		if(collection.Count > 0) {
			var stringList = new string[collection.Count];
			for(int i = 0; i < collection.Count; i++) {
				stringList [i] = collection [i].ToString ();
			}

			collectionString = "\n" + string.Join (",\n", stringList);
		}

		Debug.Log (prefix + collectionString);
	}

	public static WallerDebugger GetInstance()
	{
		return thisIsMe;
	}

}
