// Test helper: boots the game as the Player does, on a fresh engine and data folder, and reaches its contexts.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using ObreMex.Persistence;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class GameWorld
{
	public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

	[ModuleInitializer]
	internal static void UseOwnDataFolder()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
	}

	/// <summary>A new engine, saved data wiped unless kept, the entry scene loaded and run for some frames.</summary>
	public static void Boot(bool keepData = false, int frames = 30)
	{
		PlayerLoop.Reset();
		// DeepSaver keeps its regions for the life of the process, as the app does: a new boot registers them again.
		((IDictionary)typeof(DeepSaver).GetField("StoringCache", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
		if (!keepData && Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
		EntryScene.Register();
		SceneManager.LoadScene(EntryScene.NAME);
		PlayerLoop.Run(frames);
	}

	/// <summary>The context owned by the root object of that name (the shared context by default).</summary>
	public static MVCSContext Context(string rootName = "CrossCStuffBootRootGO")
	{
		GameObject root = GameObject.Find(rootName) ?? GameObject.Find(rootName + "(Clone)");
		return (MVCSContext)root.GetComponent<ContextView>().context;
	}

	public static T Get<T>(string rootName = "CrossCStuffBootRootGO")
	{
		return Context(rootName).injectionBinder.GetInstance<T>();
	}
}
