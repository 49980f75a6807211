// The start: loads the entry scene and runs the player loop on the engine clock for a set time, printing the log.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 10f;
		EntryScene.Register();
		SceneManager.LoadScene(EntryScene.NAME);
		PlayerLoop.RunFor(seconds);
		foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
			Print(root.transform, "");
		PlayerLoop.ApplicationQuit();
		Console.WriteLine("Player: " + seconds + " s of engine time run, " + Time.frameCount + " frames.");
	}

	// The scene's hierarchy as the engine's editor shows it: each object, active or not, with its scripts.
	static void Print(Transform t, string indent)
	{
		string scripts = string.Join(", ", Array.ConvertAll(t.GetComponents<MonoBehaviour>(), c => c.GetType().Name));
		Console.WriteLine(indent + t.name + (t.gameObject.activeSelf ? "" : " (inactive)") + (scripts.Length > 0 ? "  [" + scripts + "]" : ""));
		foreach (Transform child in t)
			Print(child, indent + "  ");
	}
}
