// Stand-in for the Unity engine: Application, facts about the running program.
using System;
using System.IO;
using System.Net.NetworkInformation;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		// The folder named by GAME_DATA_PATH, else "Data" beside the program; created when missing.
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = Path.Combine(AppContext.BaseDirectory, "Data");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		static NetworkReachability? reachability;

		// The machine's network state unless set (a device value a test may set).
		public static NetworkReachability internetReachability
		{
			get
			{
				if (reachability == null)
					return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				return reachability.Value;
			}
			set { reachability = value; }
		}

		internal static void Reset() { reachability = null; }

		public static int loadedLevel { get { return SceneManager.GetActiveScene().buildIndex; } }
	}
}
