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
	public static readonly string DataPath = Path.Combine(AppContext.BaseDirectory, "TestData");

	[ModuleInitializer]
	internal static void UseOwnDataFolder()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
		// The web internet checker asks this machine (a closed port) unless a test names its own server.
		Environment.SetEnvironmentVariable("INTERNET_CHECK_SITES", "http://127.0.0.1:9/");
	}

	/// <summary>A new engine, saved data wiped unless kept, the entry scene loaded and run for some frames.</summary>
	public static void Boot(bool keepData = false, int frames = 30)
	{
		PlayerLoop.Reset();
		ForgetLastRun();
		if (!keepData && Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
		EntryScene.Register();
		SceneManager.LoadScene(EntryScene.NAME);
		PlayerLoop.Run(frames);
		// The achievement flags are read from the disk once a run, as the table of them is made, its regions open.
		foreach (AchievementInfoObject achievement in AchievementsBijector.AchieveInfoTable.Values)
			typeof(AchievementInfoObject).GetMethod("initVarsFromDisk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(achievement, new object[] { achievement.getIDStore() });
	}

	// A boot is a new run of the app: what the game keeps in statics for the life of the process starts again as at launch.
	static void ForgetLastRun()
	{
		const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;
		((IDictionary)typeof(DeepSaver).GetField("StoringCache", flags).GetValue(null)).Clear();
		object parser = typeof(LevelSettingsDataBanker).GetField("parser", flags).GetValue(null);
		parser.GetType().GetField("currentLevelLoaded", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(parser, -1);
		IDictionary animations = (IDictionary)typeof(Waller).GetField("animationStateTable", flags).GetValue(null);
		foreach (object animation in new ArrayList(animations.Keys)) animations[animation] = false;
		((IDictionary)typeof(Waller).GetField("erectedThinWallTable", flags).GetValue(null)).Clear();
		((IDictionary)typeof(Waller).GetField("erectedWallTable", flags).GetValue(null)).Clear();
		foreach (string found in new[] { "semprePresentiGOsInitialed", "cestinoInitialized", "guantoInitialized" })
			typeof(GPElementGOsFinder).GetField(found, flags).SetValue(null, false);
		typeof(ObreMex.EasyCor.EasyCor).GetField("isManagerInScene", flags).SetValue(null, false);
		typeof(PreplayPanelView).GetField("InScene", flags).SetValue(null, false);
		typeof(FbConnectionPanelView).GetField("IsInScene", flags).SetValue(null, false);
		typeof(FbLoginCommand).GetField("isLoginPanelInScene", flags).SetValue(null, false);
		typeof(FbManager).GetProperty("LoggedUser").SetValue(null, null);
		typeof(FbManager).GetField("_isLogged", flags).SetValue(null, false);
		FbManager.UserDataFetched = false;
		typeof(FbManager).GetField("UserDataFetchComplete", flags).SetValue(null, (Action)(() => { }));
		typeof(ImageDownloader).GetField("_istance", flags).SetValue(null, null);
		typeof(TrippyUserDataSyncherView).GetProperty("SyncState").SetValue(null, SyncDataState.Idle);
		((IDictionary)typeof(BgmManagerView).GetField("Bgms", flags).GetValue(null)).Clear();
		((IDictionary)typeof(SoundFxManagerView).GetField("Players", flags).GetValue(null)).Clear();
		typeof(BgmManagerView).GetField("inPlayBgm", flags).SetValue(null, null);
		typeof(ObreMex.Utils.Networking.InternetCheckerRawWWW).GetProperty("IsTestInProgress").SetValue(null, false);
		UnityEngine.Random.InitState(1);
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

	/// <summary>A control tapped as its user taps it: its button's click.</summary>
	public static void Tap(Component control) => control.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);

	public static void Tap(GameObject control) => Tap(control.transform);

	public static void Tap(string path) => Tap(GameObject.Find(path));

	/// <summary>What the game logs to the console while it runs that.</summary>
	public static string Log(Action run)
	{
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try { run(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	/// <summary>The main screen's play button tapped; the press counts once its release clip ends.</summary>
	public static void TapPlay()
	{
		UnityEngine.Object.FindObjectOfType<PlayButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
	}

	/// <summary>The scene's data object of that level (the settings parser looks it up by name).</summary>
	public static GameObject LevelSettings(int level)
	{
		return GameObject.Find(InfoLevelName.PREFIX_LEVEL_SETTINGS_NAME + LevelsNameBijector.GetLevelNumberInString(level));
	}
}
