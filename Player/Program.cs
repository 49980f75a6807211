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
		PlayerLoop.ApplicationQuit();
		Console.WriteLine("Player: " + seconds + " s of engine time run, " + Time.frameCount + " frames.");
	}
}
