// Stand-in for the Unity engine: PlayerLoop, the stand-in's own frame loop that the start and the tests drive.
using System;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// The engine clock's step for one frame.
		public static float FrameDelta { get; set; } = 1f / 30f;

		// Called once a frame after Update and the coroutines, for other stand-ins (tweens, timers) to tick.
		public static event Action OnFrame;

		// Called by Reset, for other stand-ins to clear their own state.
		public static event Action OnReset;

		// One frame: the clock advances, then Start (pending), FixedUpdate, Update, due Invokes, coroutines,
		// OnFrame, LateUpdate, end-of-frame coroutines, and the due Destroys.
		public static void Step()
		{
			Time.Advance(FrameDelta);
			Lifecycle.RunStarts();
			Lifecycle.Broadcast("FixedUpdate");
			Lifecycle.Broadcast("Update");
			Lifecycle.RunInvokes();
			Coroutine.Resume(false);
			if (OnFrame != null)
				foreach (Action hook in OnFrame.GetInvocationList())
				{
					try
					{
						hook();
					}
					catch (Exception e)
					{
						Debug.LogException(e);
					}
				}
			Lifecycle.Broadcast("LateUpdate");
			Coroutine.Resume(true);
			Lifecycle.RunDestroys();
		}

		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++) Step();
		}

		// Steps until the clock has advanced by this many seconds.
		public static void RunFor(float seconds)
		{
			double end = Time.now + seconds;
			while (Time.now + 1e-6 < end) Step();
		}

		// Sends OnApplicationPause(paused) to the running scripts, as when the app goes to or comes from the background.
		public static void ApplicationPause(bool paused) { Lifecycle.Broadcast("OnApplicationPause", paused); }

		// Sends OnApplicationQuit to the running scripts.
		public static void ApplicationQuit() { Lifecycle.Broadcast("OnApplicationQuit"); }

		// Clears the scene, the clock, the coroutines, Invokes and Destroys, the registered assets and scenes
		// (no script messages are sent); OnFrame hooks stay.
		public static void Reset()
		{
			Lifecycle.Reset();
			Coroutine.Reset();
			Time.Reset();
			Resources.Reset();
			Application.Reset();
			SceneManagement.SceneManager.Reset();
			OnReset?.Invoke();
		}
	}
}
