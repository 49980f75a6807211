/*
 * Tracks whether the internet is reachable. It first checks the reachability Unity reports, then
 * requests two web addresses at once, and counts the connection as up unless both requests fail.
 * All state is static and reached through the instance set in Awake, so a component must already
 * exist in the scene before StartCyclicChecking or OneTimeCheck is called. A test chain repeats on
 * a timer while cyclic testing is on, or while one-time callbacks are queued, and IsTestInProgress
 * stops a second chain from starting. Each result raises the updated event, raises the changed
 * event only when the state flips, and then fires and clears the one-time callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ObreMex.Utils.Networking
{
	public class InternetCheckerRawWWW : MonoBehaviour
	{

		/// <summary>
		/// The last instance to run Awake; the static methods act on this one only.
		/// </summary>
		private static InternetCheckerRawWWW thisInternetChecker;

		/// <summary>
		/// Starts with an empty delegate, so it can be raised without a null check.
		/// </summary>
		public static event System.Action<bool> Delegate4ConnectionStateChanged = delegate {};
		/// <summary>
		/// Raised after every test, even when the state did not change; the changed event fires
		/// only when the state flips.
		/// </summary>
		public static event System.Action<bool> Delegate4ConnectionStateUpdated = delegate {};

		/// <summary>
		/// Starts false, so the first successful test raises the changed event, while a first
		/// failure raises only the updated event.
		/// </summary>
		public static bool InternetIsReachable { get; private set; }

		/// <summary>
		/// Delay in seconds passed to Invoke between tests; it stays 0 until a cyclic check sets
		/// it, so a re-run asked for only by one-time callbacks is scheduled with a zero delay.
		/// </summary>
		private float networkTestRate;
        
		private string checkNetworkAvailabilityMethodName;    // Method name, for Invoking
		private bool cyclicTestAlive;

		private static bool allowCarrierDataNetwork = true;
		
		public static bool IsTestInProgress { get; private set; }

		public static bool AllowCarrierDataNetwork
		{
			get { return allowCarrierDataNetwork; }
			set { allowCarrierDataNetwork = value; }
		}

		public static bool EnableLogging { get; set; }

		/// <summary>
		/// These are public fields, so values set in the Unity inspector replace these defaults.
		/// </summary>
		public string TEST_ADDRESS_SITE1 = "https://www.baidu.com";
		public string TEST_ADDRESS_SITE2 = "https://google.com"; 

		/// <summary>
		/// Callbacks waiting for the next test result; each one is invoked once and then removed.
		/// </summary>
		private static List<System.Action<bool>> oneTimeConnectionTests = new List<System.Action<bool>>() ;

		public static void StartCyclicChecking(float checkRate)
		{
			// Needs an instance to have run Awake; none is created here, so without one this call
			// fails with a null reference.
			thisInternetChecker.startCyclicNetworkTest(checkRate);
		}

		public static void OneTimeCheck(System.Action<bool> ConnectionTestResult)
		{
			// The callback is queued even while a test is already running, and is then answered by
			// that test's result.
			oneTimeConnectionTests.Add( ConnectionTestResult );
			thisInternetChecker.startOneTimeNetworkTest();
		}

		public static void StopCyclicTesting(bool destroyManagerInScene = false)
		{
			// Only clears the cyclic flag; a test already under way still finishes and fires its
			// callbacks, then stops instead of rescheduling.
			if (thisInternetChecker != null)
				thisInternetChecker.stopCyclicTest();
		}

		private void Awake()
		{
			thisInternetChecker = this;
			// Keeps the method name for Invoke, taken from a delegate so it follows a rename of
			// checkNetworkAvailability.
			checkNetworkAvailabilityMethodName = ((System.Action)checkNetworkAvailability).Method.Name;
		}

		private void startOneTimeNetworkTest()
		{
			if( IsTestInProgress == false)
			{
				IsTestInProgress = true;
				checkNetworkAvailability();
			}

		}

		private void startCyclicNetworkTest(float testRate)
		{
			// The rate is updated even while a test runs, so the new rate applies from the next
			// reschedule.
			networkTestRate = testRate;
			cyclicTestAlive = true;
			if (!IsTestInProgress)
			{
				IsTestInProgress = true;
				checkNetworkAvailability();
			}

		}
		private void stopCyclicTest()
		{
			cyclicTestAlive = false;
		}

		private void checkNetworkAvailability()
		{
			bool networkAvailable;

			// This is only the reachability the device reports; a reachable state goes on to the
			// web request test, while an unreachable one goes straight to the failure path with no
			// request.
			switch(Application.internetReachability )
			{
			case NetworkReachability.ReachableViaLocalAreaNetwork:
				networkAvailable = true;
				break; 
			case NetworkReachability.ReachableViaCarrierDataNetwork:
				// Cellular connections count only when AllowCarrierDataNetwork is true; for
				// example, with it false a phone on mobile data is reported offline without any
				// request.
				networkAvailable = AllowCarrierDataNetwork;
				break; 
			case NetworkReachability.NotReachable:
				networkAvailable = false;
				break; 
			default:
				networkAvailable = false;
				break; 
			}

			if (networkAvailable)
			{
				startActualInternetReachabilityTest();
				return;
			}

			internetIsNotAvailable();

		}

		private void startActualInternetReachabilityTest()
		{
			StartCoroutine( CoroutinedInternetActualTest() );
		}

		private IEnumerator CoroutinedInternetActualTest()
		{

			// Both requests start before either is awaited, so they run side by side and the wait
			// lasts about as long as the slower one.
			WWW wwwSite1 = new WWW(TEST_ADDRESS_SITE1);
			WWW wwwSite2 = new WWW(TEST_ADDRESS_SITE2);

			yield return wwwSite1;
			yield return wwwSite2;

			// Offline only if both requests report an error; for example, site 1 failing while
			// site 2 loads still counts as online.
			if(  !string.IsNullOrEmpty(wwwSite1.error) && !string.IsNullOrEmpty(wwwSite2.error)  ){

				wwwSite1.Dispose();
				wwwSite2.Dispose();

				internetIsNotAvailable(); 

			}else{

				wwwSite1.Dispose();
				wwwSite2.Dispose();

				internetAvailable();
			}
		}

		/// <summary>
		/// Logs the error, bytes downloaded, progress and done state of both requests, for
		/// debugging.
		/// </summary>
		private void prints4ActualTests(WWW site1www, WWW site2www)
		{
			if( !string.IsNullOrEmpty(site1www.error) )
				Debug.Log( "Error in site 1 = " + site1www.error );

			if( !string.IsNullOrEmpty(site2www.error) )
				Debug.Log( "Error in site 2 = " + site2www.error );

			Debug.Log( "Site 1 bytes downloaded = " + site1www.bytesDownloaded + " ------------- " +
				"Site 2 bytes downloaded = " + site2www.bytesDownloaded );

			Debug.Log( "Site 1 progress = " + site1www.progress + " ----------------------- " +
				"Site 2 progress = " + site2www.progress );

			Debug.Log( "Site 1 is done = " + site1www.isDone + " ---------------------- " +
				"Site 2 is done = " + site2www.isDone );
		}



		/// <summary>
		/// The order matters: the state and events come first, then the callbacks, which can read
		/// InternetIsReachable, then rescheduling, which decides whether IsTestInProgress is
		/// cleared.
		/// </summary>
		private void internetIsNotAvailable()
		{
			updateConnectionState(false);
			fireOneTimeCheckResults(false);
			check4NetworkAvailabilityAgain();
		}

		private void internetAvailable()
		{
			updateConnectionState(true);
			fireOneTimeCheckResults(true);
			check4NetworkAvailabilityAgain();
		}

		private void check4NetworkAvailabilityAgain()
		{
			// Automatic relaunching, or a one-time check queued by a callback
			if (cyclicTestAlive || oneTimeConnectionTests.Count > 0)
			{
				// IsTestInProgress stays true through the delay, so start calls made while waiting
				// do not begin a second chain.
				Invoke(checkNetworkAvailabilityMethodName, networkTestRate);
			}
			else
			{
				// Clearing the flag here lets the next start call begin a fresh chain.
				IsTestInProgress = false;
			}
		}

		private void fireOneTimeCheckResults(bool testResult)
		{
			// The pending callbacks are taken out before they run, so one that queues another
			// check waits for the next test.
			List<System.Action<bool>> pending = new List<System.Action<bool>>( oneTimeConnectionTests );
			oneTimeConnectionTests.Clear();
			foreach( System.Action<bool> callback in pending )
			{
				callback( testResult );
			}
		}

		private void updateConnectionState(bool newState)
		{
			// Fires before the stored state changes, so handlers reading InternetIsReachable still
			// see the previous value.
			Delegate4ConnectionStateUpdated( newState );

			if (newState != InternetIsReachable)
			{
				InternetIsReachable = newState;
				Delegate4ConnectionStateChanged(newState);
			}
		}

		// Disables test flag
		private void OnDestroy()
		{
			// Without this, a new instance would find the static flag still true, and its start
			// calls would never begin a test.
			IsTestInProgress = false;
		}
	}
}
