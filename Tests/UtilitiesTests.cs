/*
 * Exercises the ObreMex utility layer inside a booted game world: delayed and sequenced calls,
 * frame-driven coroutines, worker-thread operations handed back to the main thread, idle and
 * countdown timers, HTTP requests and connectivity checks, weighted random draws, texture and path
 * helpers, and a two-way lookup table. Time only moves when a test steps PlayerLoop, so each
 * timing assertion depends on the seconds or frames it runs. The helpers place components under
 * scene roots, instantiate a level context, poll until a condition holds, and host a throwaway
 * HTTP server whose thread answers with a caller-supplied status and body.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using HedgehogTeam.EasyTouch;
using ObreMex.EasyAsync;
using ObreMex.EasyCor;
using ObreMex.Utils.Async;
using ObreMex.Utils.Garlavo;
using ObreMex.Utils.Lerping;
using ObreMex.Utils.Math;
using ObreMex.Utils.Networking;
using ObreMex.Utils.Random;
using ObreMex.Utils.Textures;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 24: the ObreMex utilities.
public class UtilitiesTests
{
	/// <summary>
	/// Parents a new GameObject named after T under root, falling back to the "(Clone)" name an
	/// instantiated prefab gets; if neither is found, reading .transform on null throws.
	/// </summary>
	static T Place<T>(string root) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.SetParent((GameObject.Find(root) ?? GameObject.Find(root + "(Clone)")).transform);
		return go.AddComponent<T>();
	}

	// The level as GPLevelLoaderView instantiates it.
	static MVCSContext Level()
	{
		UnityEngine.Object.Instantiate(Resources.Load<GameObject>("LevelBootRootGO"));
		// Two frames let the new root start before its context is looked up by name.
		PlayerLoop.Run(2);
		return GameWorld.Context("LevelBootRootGO");
	}

	// Steps frames until done (10 s of real time at most).
	static void RunUntil(Func<bool> done)
	{
		// A Stopwatch measures wall-clock time, not game time, so the 10 s cap bounds waits on
		// real threads and sockets; the 2 ms sleep gives those threads room between frames.
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < 10000)
		{
			PlayerLoop.Step();
			Thread.Sleep(2);
		}
		// Evaluated once more so that running out of time fails the test instead of returning
		// quietly.
		Assert.True(done());
	}

	// An HTTP server on a free loopback port; answer gives the status and body of each request.
	static HttpListener Serve(out string url, Func<HttpListenerRequest, (int, byte[])> answer)
	{
		// Binding to port 0 makes the OS choose a free port; the probe is stopped right away so
		// the HttpListener prefix can claim that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		HttpListener server = new HttpListener();
		server.Prefixes.Add(url);
		server.Start();
		// Serves one request at a time until the listener stops; GetContext throws once the server
		// is closed, which ends the thread, and IsBackground keeps it from holding the process
		// open.
		new Thread(() =>
		{
			while (server.IsListening)
			{
				HttpListenerContext c;
				try { c = server.GetContext(); } catch { return; }
				(int status, byte[] body) = answer(c.Request);
				c.Response.StatusCode = status;
				c.Response.OutputStream.Write(body, 0, body.Length);
				c.Response.Close();
			}
		}) { IsBackground = true }.Start();
		return server;
	}

	[Fact]
	public void SuperInvokeRunsTheLevelsStartInfoPanelCallsByDelayAndATapEndsItBeforeItsTimeout()
	{
		GameWorld.Boot();
		List<string> calls = new List<string>();
		float start = 0;
		// Only WheelTimer toggles are recorded, stamped in seconds since the panel appeared,
		// rounded to one decimal.
		GameWorld.Get<ToggleStateDDDSignal>().AddListener((name, state) => { if (name == GOToggleeName.WheelTimer) calls.Add("wheel@" + Math.Round(Time.time - start, 1)); });
		// The frame the level's intro shows its start info panel, whose end is heard from then.
		Func<float> shown = () =>
		{
			// Steps at most 600 frames waiting for the panel, then hooks its exit signal on the
			// level context present at that moment.
			for (int frame = 0; frame < 600 && GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/START_GAME_INFO_TARGET_PANEL") == null; frame++) PlayerLoop.Step();
			GameWorld.Get<StartGameInfoPanelExitFromSceneDDDSignal>("LevelBootRootGO").AddListener(() => calls.Add("exit@" + Math.Round(Time.time - start, 1)));
			return Time.time;
		};

		GameWorld.TapPlay();
		start = shown();
		PlayerLoop.RunFor(4f);
		// Left alone, the wheel timer toggles at 0.5 s and the panel leaves at its 3 s timeout.
		Assert.Equal(new[] { "wheel@0.5", "exit@3" }, calls);

		// Given up by the options' exit panel and retried, the level shows it again: a tap at 1 s ends it then, not at its timeout.
		GameObject.Find("UnicoOptionGearOutsideButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		GameObject.Find("UnicoOptionPanel/SettingsButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		GameObject.Find("SURE_WANNA_EXIT_GP_PANEL_NOCU/OKButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(3f);
		GameObject.Find("LEVEL_FAILED_PANEL").GetComponentInChildren<LevelFailedPanelRetryButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		// Cleared so the retried level's timings are checked on their own.
		calls.Clear();
		start = shown();
		PlayerLoop.RunFor(1f);
		EasyTouch.Tap(Vector2.zero);
		PlayerLoop.RunFor(3f);
		// The tap at 1 s cuts the panel short, so it leaves at 1 s, while the wheel toggle keeps
		// its 0.5 s.
		Assert.Equal(new[] { "wheel@0.5", "exit@1" }, calls);
	}

	[Fact]
	public void SuperInvokeSequenceOfTheLiftLivesButtonRunsItsStepsInOrderAfterItsDelay()
	{
		// The map's lives heart opens the lives panel, which holds the lift-lives heart.
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		GameObject.Find("LIVES_HEART_NOCU").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(5);
		LiftLivesShowPanelButton button = GameObject.Find("LIVES_PANEL_FB_NOCU/LiftLivesButton").GetComponent<LiftLivesShowPanelButton>();
		List<string> calls = new List<string>();
		float tapped = 0;
		// Each entry records whether at least 0.13 s had passed since the tap, so the list shows
		// both the order and which steps waited.
		GameWorld.Get<ToggleTouch4PFastSignal>("UIBootRootGO").AddListener(state => calls.Add((state == ToggleState.Disable ? "touch off" : "touch on") + "@" + (Time.time - tapped >= 0.13f)));
		GameWorld.Get<ShowPanelSignal>().AddListener(name => calls.Add(name + "@" + (Time.time - tapped >= 0.13f)));

		tapped = Time.time;
		button.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(0.1f);
		// At 0.1 s only the immediate step, touch off, has run.
		Assert.Equal(new[] { "touch off@False" }, calls);
		PlayerLoop.RunFor(0.1f);
		// By 0.2 s the delayed steps follow in order: the panel is shown, then touch comes back
		// on.
		Assert.Equal(new[] { "touch off@False", "UnatantumPanels/OtherPanels/LIFT_LIVES_PANEL_NOCU@True", "touch on@True" }, calls);
	}

	[Fact]
	public void EasyCorWhileTurnsTheRotatorEachFrameUntilStoppedAndForHonoursDelayAndBreak()
	{
		GameWorld.Boot();
		Rotator rotator = new GameObject("dice").AddComponent<Rotator>();
		rotator.StartRotationZ(10f);
		rotator.StartRotationZ(10f);
		PlayerLoop.Run(5);
		Assert.Equal(60f, rotator.transform.localRotation.eulerAngles.z, 0.01f);
		rotator.StopRotationZ();
		PlayerLoop.Run(5);
		// After StopRotationZ the angle holds at the value it had reached.
		Assert.Equal(60f, rotator.transform.localRotation.eulerAngles.z, 0.01f);

		List<string> steps = new List<string>();
		bool completed = false;
		float start = Time.time;
		// Arguments are the initializer, condition, increment, body, a 1 s delay between
		// iterations, and a step that breaks when i is 1: i = 0 is logged at once, i = 1 after the
		// delay, and no i = 2 follows.
		EasyCor.For(i => 0, i => i < 10, i => i + 1,
			i => steps.Add(i + "@" + (Time.time - start >= 1f)),
			EasyCor.Delay_For(1f),
			i => { if (i == 1) EasyCor.ManageFlow.Break(); })
			.OnComplete(() => completed = true);
		PlayerLoop.RunFor(3f);
		Assert.Equal(new[] { "0@False", "1@True" }, steps);
		// OnComplete still fires when the loop ends by Break.
		Assert.True(completed);
	}

	[Fact]
	public void EasyAsyncRunsTheWorkOnAnotherThreadAndItsCallbackInAFrame()
	{
		GameWorld.Boot();
		// The dispatcher object is made once per process: a new engine needs one again.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EasyAsync).TypeHandle);
		// SyncDispatcher is looked up by name in EasyAsync's assembly and attached only when no
		// dispatcher object exists yet.
		if (GameObject.Find("[EasyAsync]") == null)
			new GameObject("[EasyAsync]").AddComponent(typeof(EasyAsync).Assembly.GetType("ObreMex.EasyAsync.SyncDispatcher"));
		int main = Environment.CurrentManagedThreadId, worker = 0, callback = 0, all = 0;
		// The first operation records the worker's thread id and, in its callback, the callback's
		// thread; the second just waits 0.05 s; the final callback runs after both.
		EasyAsync.AsyncOperationSet()
			.AddAsyncOperation(() => worker = Environment.CurrentManagedThreadId, () => callback = Environment.CurrentManagedThreadId)
			.AddAsyncOperation(() => EasyAsync.Wait(0.05f))
			.StartAllOperations(() => all = Environment.CurrentManagedThreadId);
		// Completion depends on a real worker thread, so frames are stepped until the final
		// callback has set its id.
		RunUntil(() => all != 0);
		Assert.NotEqual(main, worker);
		Assert.Equal(main, callback);
		Assert.Equal(main, all);
	}

	[Fact]
	public void IdleInALevelIsWarnedAt2And5And12SecondsOnceAndADragEndsTheWarningTillIdleAgain()
	{
		GameWorld.Boot();
		MVCSContext level = LevelT2.Start(1);
		List<string> warnings = new List<string>();
		float start = Time.time;
		// Math.Floor stamps whole seconds, so "AFK_1@2" means the warning came between 2 and 3 s.
		level.injectionBinder.GetInstance<PlayerAFKdDDSignal>().AddListener(s => warnings.Add(s + "@" + Math.Floor(Time.time - start)));
		level.injectionBinder.GetInstance<PlayerNotMoreAFKDDDSignal>().AddListener(() => warnings.Add("back@" + Math.Floor(Time.time - start)));
		PlayerLoop.RunFor(20f);
		// Over 20 idle seconds each level fires once, at 2, 5 and 12 s, with no repeats.
		Assert.Equal(new[] { "AFK_1@2", "AFK_2@5", "AFK_3@12" }, warnings);

		warnings.Clear();
		start = Time.time;
		// The finger down and the move each end it; idle again from the finger's lift.
		LevelT2.Drop(5);
		PlayerLoop.RunFor(3f);
		// The finger down and the move each end idleness at once; counting restarts from the lift,
		// so AFK_1 comes 2 s later.
		Assert.Equal(new[] { "back@0", "back@0", "AFK_1@2" }, warnings);
	}

	[Fact]
	public void LevelTimeCountsDownEachSecondWarnsOnceNearTheEndAndEnds()
	{
		GameWorld.Boot();
		MVCSContext level = Level();
		List<int> ticks = new List<int>();
		int warned = 0, over = 0;
		level.injectionBinder.GetInstance<OneSecondElapsedDDDSignal>().AddListener(t => ticks.Add((int)t.TotalSeconds));
		level.injectionBinder.GetInstance<TimerIsAboutToEndDDDSignal>().AddListener(() => warned++);
		level.injectionBinder.GetInstance<TimeIsOverDCDSignal>().AddListener(() => over++);
		ITimeModel time = level.injectionBinder.GetInstance<ITimeModel>();
		time.SetTimer(14);
		time.StartTimer();
		PlayerLoop.RunFor(2.01f);
		// Starting from 14, two seconds give ticks of 13 and 12.
		Assert.Equal(new[] { 13, 12 }, ticks);
		time.Pause();
		PlayerLoop.RunFor(3f);
		// While paused the count stays at 12.
		Assert.Equal(12, time.getCurrentSeconds());
		time.Resume();
		// The second removed here raises no tick, which is why 11 is missing from the list below.
		time.decreaseTime();
		PlayerLoop.RunFor(12f);
		Assert.Equal(new[] { 13, 12, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 }, ticks);
		// Both the near-end warning and the end fire exactly once.
		Assert.Equal(1, warned);
		Assert.Equal(1, over);
	}

	[Fact]
	public void ClockerTicksOncePerSliceUntilStoppedAndDisposeRemovesItsHelper()
	{
		GameWorld.Boot();
		Clocker clocker = new Clocker(1f);
		int ticks = 0;
		clocker.Clock += () => ticks++;
		clocker.Start();
		PlayerLoop.RunFor(3.5f);
		// A 1 s slice over 3.5 s gives 3 or 4 ticks, depending on how frame steps line up with the
		// slices.
		Assert.InRange(ticks, 3, 4);
		int atStop = ticks;
		clocker.Stop();
		PlayerLoop.RunFor(2f);
		Assert.Equal(atStop, ticks);
		clocker.Dispose();
		// Unity's Destroy takes effect at the end of a frame, so frames run before checking that
		// the helper object is gone.
		PlayerLoop.Run(2);
		Assert.Null(GameObject.Find("Clocker"));
	}

	[Fact]
	public void HttpGetPostAndTextureDownloadReachALoopbackServerAndReportErrors()
	{
		GameWorld.Boot();
		// A 3×2 texture is served as PNG so the downloader's decoded size can be checked.
		byte[] png = new Texture2D(3, 2).EncodeToPNG();
		List<string> received = new List<string>();
		using HttpListener server = Serve(out string url, r =>
		{
			string body = new System.IO.StreamReader(r.InputStream).ReadToEnd();
			// The server thread writes this list while the test reads it, so both sides lock it.
			lock (received) received.Add(r.HttpMethod + " " + r.Url.AbsolutePath + " " + r.Headers["X-Game"] + " " + body);
			// /missing answers 404, /img the PNG, and every other path "hello " followed by the
			// request body.
			return (r.Url.AbsolutePath == "/missing" ? 404 : 200, r.Url.AbsolutePath == "/img" ? png : Encoding.UTF8.GetBytes("hello " + body));
		});

		HttpResponse got = null, posted = null, missing = null;
		HttpTextureResponse image = null;
		HttpGetRequest get = new HttpGetRequest(url + "text", r => got = r);
		get.AddHeader("X-Game", "trippy");
		get.SendRequest();
		HttpPostRequest post = new HttpPostRequest(url + "form", r => posted = r);
		post.AddField("level", "7");
		post.SendRequest();
		new HttpGetRequest(url + "missing", r => missing = r).SendRequest();
		new HttpTextureDownloader(url + "img", r => image = r).DownloadTexture();
		// All four requests are in flight together; frames are stepped until every callback has
		// run.
		RunUntil(() => got != null && posted != null && missing != null && image != null);

		Assert.True(got.IsSucceeded);
		// A GET has no body, so the echo is just "hello ".
		Assert.Equal("hello ", got.ResponseText);
		Assert.True(posted.IsSucceeded);
		// The form field is sent as the body "level=7" and echoed back.
		Assert.Equal("hello level=7", posted.ResponseText);
		Assert.False(missing.IsSucceeded);
		Assert.Contains("404", missing.ErrorMessage);
		Assert.True(image.IsSucceeded);
		Assert.Equal((3, 2), (image.Texture.width, image.Texture.height));
		lock (received) Assert.Contains("GET /text trippy ", received);
	}

	[Fact]
	public void InternetCheckersAnswerFromTheNetworkStateAndTheAddressesTheyAreGiven()
	{
		// The shared root's WWW checker starts with the app, on the sites its setting names: one answering is enough.
		int asked = 0;
		using HttpListener server = Serve(out string url, r => { Interlocked.Increment(ref asked); return (r.Url.AbsolutePath == "/up" ? 200 : 404, new byte[0]); });
		// The variable is read during the boot, then restored in finally so later boots do not
		// point at this server.
		Environment.SetEnvironmentVariable("INTERNET_CHECK_SITES", url + "down," + url + "up");
		try { GameWorld.Boot(); }
		finally { Environment.SetEnvironmentVariable("INTERNET_CHECK_SITES", "http://127.0.0.1:9/"); }
		// Both addresses are asked and only /up answers, which is enough to count as reachable.
		RunUntil(() => asked == 2 && InternetCheckerRawWWW.InternetIsReachable);

		bool? result = null, changed = null;
		Action<bool> onChange = r => changed = r;
		InternetChecker.ConnectionStateChanged += onChange;
		Application.internetReachability = NetworkReachability.NotReachable;
		InternetChecker.OneTimeCheck(r => result = r);
		// With reachability set to NotReachable the answer arrives synchronously, before any frame
		// runs.
		Assert.False(result);

		string address = InternetChecker.PingAddress;
		// A ping to loopback with LAN reachability answers true and raises ConnectionStateChanged;
		// the address and handler are restored afterward so later tests are unaffected.
		InternetChecker.PingAddress = "127.0.0.1";
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		result = null;
		InternetChecker.OneTimeCheck(r => result = r);
		RunUntil(() => result != null);
		InternetChecker.PingAddress = address;
		InternetChecker.ConnectionStateChanged -= onChange;
		Assert.True(result);
		Assert.True(changed);

		// The WWW checker: none answering is offline.
		UnityEngine.Object.FindObjectOfType<InternetCheckerRawWWW>().TEST_ADDRESS_SITE2 = url + "down";
		// With the second site also sent to /down, no address answers, so the check reports
		// offline.
		result = null;
		InternetCheckerRawWWW.OneTimeCheck(r => result = r);
		RunUntil(() => result != null);
		Assert.False(result);
	}

	[Fact]
	public void SpawnRatesShareWhatFixedRatesLeaveAndDrawsFollowRatesConditionsAndIntervals()
	{
		GameWorld.Boot();
		IMagicToolsSettingsManager tools = Level().injectionBinder.GetInstance<IMagicToolsSettingsManager>();
		tools.ActiveSingleMT(IDMagicTools.FREEZE_ONE_NUME, 0.1f);
		SpawnRate<IDMagicTools>[] rates = tools.GetMTSpawnRates();
		// One tool fixed at 0.1 leaves the rest to share what remains: ten tools at 0.1 each, the
		// fixed one listed first.
		Assert.Equal(10, rates.Length);
		Assert.Equal(IDMagicTools.FREEZE_ONE_NUME, rates[0].Element);
		Assert.All(rates, r => Assert.Equal(0.1f, r.Rate, 0.0001f));
		tools.DeactiveSingleMT(IDMagicTools.DICE);
		Assert.DoesNotContain(tools.GetMTSpawnRates(), r => r.Element == IDMagicTools.DICE);

		ITrippyWheelModel wheel = GameWorld.Get<ITrippyWheelModel>();
		for (int i = 0; i < 50; i++) Assert.Contains(wheel.ChooseGiftByRate(), wheel.GetGifts());

		var choices = new List<ConditionalSpawnRate<string>> { new ConditionalSpawnRate<string>("a", 5f, s => false), new ConditionalSpawnRate<string>("b", 1f, s => true) };
		for (int i = 0; i < 20; i++)
		{
			// "a" has the larger weight but its condition is false, so "b" wins every draw.
			Assert.True(RandomUtil.ChooseByConditionalRate(out string chosen, choices));
			Assert.Equal("b", chosen);
		}
		// When no condition holds the draw reports false.
		Assert.False(RandomUtil.ChooseByConditionalRate(out string _, choices.Take(1).ToList()));

		// Intervals: reversed bounds are refused; draws stay inside, both bounds included.
		Assert.Throws<ArgumentException>(() => new IntInterval(3, 1));
		Assert.Throws<ArgumentException>(() => new FloatInterval(2f, 1f));
		IntInterval interval = new IntInterval(1, 3);
		HashSet<int> seen = new HashSet<int>();
		for (int i = 0; i < 300; i++) seen.Add(interval.GetRandomPoint());
		// Three hundred draws from 1–3 hit all three values, showing both bounds are included.
		Assert.Equal(new[] { 1, 2, 3 }, seen.OrderBy(x => x));
		for (int i = 0; i < 100; i++) Assert.InRange(new FloatInterval(1f, 2f).GetRandomPoint(), 1f, 2f);
	}

	[Fact]
	public void TexturesAreCroppedWithinBoundsAndMirroredAndWavePathsOscillateBetweenTheirEnds()
	{
		Color a = new Color(1, 0, 0, 1), b = new Color(0, 1, 0, 1), c = new Color(0, 0, 1, 1), d = new Color(1, 1, 1, 1);
		Texture2D texture = new Texture2D(2, 2);
		texture.SetPixels(new[] { a, b, c, d });
		Texture2D mirrored = TexturesManipulator.MirrorTexture(texture, true, false);
		// GetPixels lists rows from the bottom, a b then c d; a horizontal mirror swaps within
		// each row, giving b a d c.
		Assert.Equal(new[] { b, a, d, c }, mirrored.GetPixels());
		Texture2D cropped = TexturesManipulator.CropTexture(texture, new Rect(1, 0, 5, 1));
		// The 5-wide rect starting at x = 1 is clamped to the texture, leaving the single pixel b.
		Assert.Equal(new[] { b }, cropped.GetPixels());
		// A rect starting at x = 2 lies wholly outside the 2-wide texture, so the result is null.
		Assert.Null(TexturesManipulator.CropTexture(texture, new Rect(2, 0, 1, 1)));

		Vector3[] path = PathCreator.WavePathRegular(new Vector2(0, 0), new Vector2(0, 8), 3, OscillationType.COSTANT, 0.5f, false);
		// Three inner points at even steps along y (2, 4, 6) alternate by ±0.5 in x, and the two
		// ends stay on the line.
		Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(0.5f, 2, 0), new Vector3(-0.5f, 4, 0), new Vector3(0.5f, 6, 0), new Vector3(0, 8, 0) }, path);
	}

	[Fact]
	public void BijectionTableFindsEachSideFromTheOtherAndRemovesCouples()
	{
		BijectionTable<int, string> table = new BijectionTable<int, string>();
		table.Add(1, "one");
		// Either side can come first; the table pairs them the same way.
		table.Add("two", 2);
		Assert.Equal("two", table[2]);
		Assert.Equal(1, table["one"]);
		// 1 is already paired, so pairing it again is refused.
		Assert.Throws<ArgumentException>(() => table.Add(1, "uno"));
		// Removing by one side drops the whole couple, so 1 disappears too.
		table.Remove("one");
		Assert.False(table.Contains(1));
		Assert.Equal(new[] { "(2,two)" }, table.Select(c => c.ToString()));
	}
}
