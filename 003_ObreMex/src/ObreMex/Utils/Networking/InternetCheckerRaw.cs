using System.Collections.Generic;
using UnityEngine;

// IS CALLED InternetCheckerRaw BUT IS PING BASED !!!!!!!!!!!!!!!!!

namespace ObreMex.Utils.Networking
{
	/**
	 * Singleton/Manager class to inject in the scene and configure.
	 * Once created, this class will create a Helper GameObject in order to grant external objects the power
	 * to register and de-register for test events. This Helper is the physical actor, which makes this manager alive.
	 */
	public class InternetCheckerRaw : MonoBehaviour
	{
		private const string INTERNET_CHECKER_MANAGER_GO_NAME = "[Internet Checker]";

	
		/// <summary>
		/// Created on first use by GrabHelperGO. Unity's null check treats a destroyed checker as
		/// null, so a new helper is built after destruction.
		/// </summary>
		private static InternetCheckerRaw checker;                                      // Internet Manager instance

		public static event System.Action<bool> ConnectionStateChanged = delegate {};   // Connection state change Event
		public static bool ConnectionState { get; private set; }                     // Connection state test value


		public static bool IsTestInProgress { get; private set; }                    // Test availability
		
		/// <summary>
		/// Static queue of callbacks. Each one receives the next finished result, once, and is then
		/// removed.
		/// </summary>
		private static List<System.Action<bool>> oneTimeConnectionTests = new List<System.Action<bool>>(); // Events availability 

		private static bool allowCarrierDataNetwork = true;                             // Accept Cellular network communications

		
		private static string pingAddress = "2001:4860:4860::8888";                     // Address to reach, by default is GOOGLE PUBLIC DNS
		/// <summary>
		/// Seconds, compared against Time.time, so it follows the time scale. At a time scale of
		/// zero the timeout never runs out.
		/// </summary>
		private static float pingTimeout = 2f;                                          // Max time before failed connection test

		public static bool AllowCarrierDataNetwork
		{
			get { return allowCarrierDataNetwork; }
			set { allowCarrierDataNetwork = value; }
		}

		public static string PingAddress {
			get { return pingAddress; }
			set { pingAddress = value; }
		}

		public static float PingTimeout {
			get { return pingTimeout; }
			set { pingTimeout = value; }
		}

		public static bool EnableLogging { get; set; }

		
			
		

		#region PUBLIC_API_

		public static void StartCyclicChecking(float checkRate)
		{
			GrabHelperGO();
			checker.StartCyclicNetworkTest(checkRate);
		}

		/// <summary>
		/// The callback is queued before the start call. If a test is already running, including a
		/// cyclic one waiting for its next run, the callback gets that test's result.
		/// </summary>
		public static void OneTimeCheck(System.Action<bool> ConnectionTestResult)
		{
			oneTimeConnectionTests.Add(ConnectionTestResult);
			GrabHelperGO();
			checker.StartOneTimeNetworkTest();
		}

		public static void StopCyclicTesting(bool destroyManagerInScene = false)
		{
			if (checker != null)
				checker.StopCyclicTest();
		}

		private static void GrabHelperGO()
		{
			if (checker == null) {
				checker = new GameObject(INTERNET_CHECKER_MANAGER_GO_NAME).AddComponent<InternetCheckerRaw>();
			}
		}

		#endregion
		

		// Persistent manager over the scenes, in order to be accessed and controlled by to all because it exposes public functionalities.
		private void Awake()
		{
				// The helper survives scene loads, so the static reference stays usable.
				DontDestroyOnLoad(gameObject);
				// getting the name of the method to repeat on test
				networkTestMethodName = ((System.Action) ActualNetworkTest).Method.Name;

		}

		private float pingStartTime;             // Ping creation time
		private float networkTestRate;           // Retest rate
		private string networkTestMethodName;    // Method name, for Invoking
		private bool cyclicTestAlive;            // Test Should repeat?

		private void StartCyclicNetworkTest(float testRate)
		{
			networkTestRate = testRate;
			cyclicTestAlive = true;
			// If a test is already running, only the rate and the repeat flag change. The new rate
			// applies at the next reschedule.
			if (!IsTestInProgress) {
				IsTestInProgress = true;
				ActualNetworkTest();
			}
		}

		private void StartOneTimeNetworkTest()
		{
			if (!IsTestInProgress) {
				IsTestInProgress = true;
				ActualNetworkTest();
			}
		}

		private void StopCyclicTest()
		{
			cyclicTestAlive = false;
		}

		// Does tests

		private void ActualNetworkTest()
		{
			Log("Internet test...");

			bool networkAvailable;

			// Carrier data counts only when allowed. Any other state is treated as offline without
			// sending a ping.
			switch(Application.internetReachability )
			{
			case NetworkReachability.ReachableViaLocalAreaNetwork:
				networkAvailable = true;
				break; 
			case NetworkReachability.ReachableViaCarrierDataNetwork:
				networkAvailable = AllowCarrierDataNetwork;
				break; 
			default:
				networkAvailable = false;
				break; 
			}

			if (!networkAvailable) {
				InternetIsNotAvailable();
				return;
			}

			// Update polls this ping each frame until it finishes or times out.
			ping = new Ping(PingAddress);
			pingStartTime = Time.time;
		}

		private void Update()
		{
			if (ping != null) {
				bool stopCheck = true;
				// A finished ping counts as success. Its round-trip time is not checked.
				if (ping.isDone) {
					InternetAvailable();
				} else if (Time.time - pingStartTime < PingTimeout) {
					stopCheck = false;
				} else {
					InternetIsNotAvailable();
				}
				// Clears the ping so that each ping reports only once.
				if (stopCheck) {
					ping = null;
				}
			}
		}

		private Ping ping;

		private void InternetIsNotAvailable()
		{
			UpdateConnectionState(false);
			FireOneTimeCheckResults(false);
			TryRepeatTest();
		}

		private void InternetAvailable()
		{
			UpdateConnectionState(true);
			FireOneTimeCheckResults(true);
			TryRepeatTest();
		}

		private void FireOneTimeCheckResults(bool testResult)
		{
			// The pending callbacks are taken out before they run, so one that queues another
			// check waits for the next test.
			List<System.Action<bool>> pending = new List<System.Action<bool>>(oneTimeConnectionTests);
			oneTimeConnectionTests.Clear();
			foreach (System.Action<bool> callback in pending) {
				callback.Invoke(testResult);
			}
		}

		private void UpdateConnectionState(bool newState)
		{
			// Fires only on a change. ConnectionState starts false, so a first offline result
			// raises no event.
			if (newState != ConnectionState) {
				ConnectionState = newState;
				ConnectionStateChanged(newState);
				Log("Internet state changed. Is currently connected: " + newState);
			}
		}

		private void TryRepeatTest()
		{
			// Automatic relaunching, or a one-time check queued by a callback
			if (cyclicTestAlive || oneTimeConnectionTests.Count > 0) {
				// Runs the test again after networkTestRate seconds. IsTestInProgress stays true
				// between cycles.
				Invoke(networkTestMethodName, networkTestRate);
			} else {
				IsTestInProgress = false;
			}
		}

		// Disables test flag
		private void OnDestroy()
		{
			// Lets a later helper start testing again.
			IsTestInProgress = false;
		}

		private void Log(string st)
		{
		
		}
	}
}
