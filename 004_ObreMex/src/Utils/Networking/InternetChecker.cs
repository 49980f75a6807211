/*
 * Tracks whether the device can reach the internet and reports it through a static state, an event
 * and one-shot callbacks. On first use, the static entry points create a single InternetChecker
 * GameObject that survives scene loads. A test first reads Unity's reachability flag. If a network
 * may be there, it starts a Ping, which Update polls until it completes or PingTimeout passes.
 * Each result updates ConnectionState and answers all queued callbacks. It then schedules another
 * test when cyclic checking is on or new callbacks were queued.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace ObreMex.Utils.Networking
{
    public class InternetChecker : MonoBehaviour
    {

        #region CONSTANTS

        private const string INTERNET_CHECKER_MANAGER_GO_NAME = "[Internet Checker]";

        #endregion

        #region PRIVATE_FIELDS

        /// <summary>
        /// The single helper instance, created lazily by GrabHelperGO and shared by all static
        /// calls.
        /// </summary>
        private static InternetChecker checker = null;

        /// <summary>
        /// Callbacks waiting for the result of the next test to finish; each is called once and
        /// then dropped.
        /// </summary>
        private static List<Action<bool>> oneTimeConnectionTests = new List<Action<bool>>();

        #endregion ///////////////////////////

        #region PUBLIC STATE

        public static bool ConnectionState
        {
            get;
            private set;
        }

        /// <summary>
        /// True from the start of a test until TryRepeatTest finds nothing more to do, so a second
        /// start request does not launch a parallel test.
        /// </summary>
        public static bool IsTestInProgress
        {
            get;
            private set;
        }

        #endregion

        #region PUBLIC_EVENTS

        /// <summary>
        /// Raised only when a test result differs from the previous ConnectionState; it starts with
        /// an empty delegate, so firing needs no null check.
        /// </summary>
        public static event Action<bool> ConnectionStateChanged = delegate { };

        #endregion

        #region PUBLIC_FIELDS

        public static bool AllowCarrierDataNetwork
        {
            get => allowCarrierDataNetwork;
            set => allowCarrierDataNetwork = value;
        }

        private static bool allowCarrierDataNetwork = true;

        public static string PingAddress
        {
            get => pingAddress;
            set => pingAddress = value;
        }

        private static string pingAddress = "8.8.8.8";

        public static float PingTimeout
        {
            get => pingTimeout;
            set => pingTimeout = value;
        }

        private static float pingTimeout = 2f;

        public static bool EnableLogging { get; set; }

        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Starts infinit check loop, ping ip address
        /// </summary>
        /// <param name="checkRate"></param>
        public static void StartCyclicChecking(float checkRate)
        {
            // The rate is stored even if a test is already running, and it takes effect at the
            // next scheduled repeat.
            GrabHelperGO();
            checker.StartCyclicNetworkTest(checkRate);
        }

        /// <summary>
        /// Interrogate internet connection state
        /// </summary>
        /// <param name="ConnectionTestResult"></param>
        public static void OneTimeCheck(Action<bool> ConnectionTestResult)
        {
            // The callback is queued before the test starts, so it is answered even when a test is
            // already in progress and this call starts nothing.
            oneTimeConnectionTests.Add(ConnectionTestResult);
            GrabHelperGO();
            checker.StartOneTimeNetworkTest();
        }

        /// <summary>
        /// Stops infinit check loop
        /// </summary>
        public static void StopCyclicTesting(bool destroyManagerInScene = false)
        {
            // Only stops future repeats; a running test still completes and answers queued
            // callbacks.
            if (checker != null)
            {
                checker.StopCyclicTest();
            }
        }

        #endregion

        #region PRIVATE_METHODS

        private static void GrabHelperGO()
        {
            if (checker == null)
            {
                checker = new GameObject(InternetChecker.INTERNET_CHECKER_MANAGER_GO_NAME).AddComponent<InternetChecker>();
            }
        }

        #endregion

        #region NON PUBLIC MEMBERS /////////////////////////////


        private Ping ping;

        private float pingStartTime;

        private float networkTestRate;

        private string networkTestMethodName;

        private bool cyclicTestAlive = false;

        #endregion ////////////////////////////////

        #region MONO BEHAVIOUR

        private void Awake()
        {
            GameObject.DontDestroyOnLoad(this.gameObject);

            // Invoke below takes a method name as a string, so the name of ActualNetworkTest is
            // read once here.
            this.networkTestMethodName = ((MemberInfo)new Action(ActualNetworkTest).Method).Name;
        }

        void StartCyclicNetworkTest(float testRate)
        {
            this.networkTestRate = testRate;
            this.cyclicTestAlive = true;

            if (IsTestInProgress == false)
            {
                IsTestInProgress = true;
                this.ActualNetworkTest();
            }
        }

        void StartOneTimeNetworkTest()
        {
            if (IsTestInProgress == false)
            {
                IsTestInProgress = true;
                this.ActualNetworkTest();
            }
        }

        void StopCyclicTest()
        {
            this.cyclicTestAlive = false;
        }

        /// <summary>
        /// For example, on carrier data with AllowCarrierDataNetwork false, the result is false at
        /// once and no ping is sent.
        /// </summary>
        void ActualNetworkTest()
        {
            Log("Internet test...");

            Boolean internetPossiblyAvailable;
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    internetPossiblyAvailable = true;
                    break;
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    internetPossiblyAvailable = AllowCarrierDataNetwork;
                    break;
                default:
                    internetPossiblyAvailable = false;
                    break;
            }

            if (!internetPossiblyAvailable)
            {
                InternetIsNotAvailable();
                return;
            }

            // proceed with ping
            this.ping = new Ping(InternetChecker.PingAddress);
            this.pingStartTime = Time.time;
        }

        void Update()
        {
            if (this.ping != null)
            {
                // The ping is cleared once it has finished or timed out, so a finished ping is
                // reported only once; while waiting, stopCheck turns false and polling continues
                // next frame.
                bool stopCheck = true;

                if (this.ping.isDone)
                {
                    InternetAvailable();
                }
                else
                {
                    // With the default 2 seconds, a ping started at Time.time 10.0 is still
                    // awaited at 11.5 and reported as a failure from 12.0 on.
                    if (Time.time - this.pingStartTime < InternetChecker.PingTimeout)
                    {
                        // if no timeout - continue
                        stopCheck = false;
                    }
                    else
                    {
                        InternetIsNotAvailable();
                    }
                }

                if (stopCheck)
                {
                    this.ping = null;
                }
            }
        }

        #endregion
        void InternetIsNotAvailable()
        {
            UpdateConnectionState(false);
            // Order matters: state and event come first, then callbacks, then TryRepeatTest, which
            // sees any callbacks queued by those handlers.
            FireOneTimeCheckResults(false);
            TryRepeatTest();
        }

        void InternetAvailable()
        {
            UpdateConnectionState(true);
            FireOneTimeCheckResults(true);
            TryRepeatTest();
        }

        void FireOneTimeCheckResults(bool testResult)
        {
            // The pending entries are taken out before invoking, so a callback that queues another
            // check waits for the next test.
            List<Action<bool>> pending = new List<Action<bool>>(oneTimeConnectionTests);
            oneTimeConnectionTests.Clear();
            foreach (Action<bool> callback in pending)
            {
                callback.Invoke(testResult);
            }
        }

        void UpdateConnectionState(bool newState)
        {
            if (newState != ConnectionState)
            {
                ConnectionState = newState;
                ConnectionStateChanged(newState);
                Log("Internet state changed. Is currently connected: " + newState.ToString());
            }
        }

        void TryRepeatTest()
        {
            // networkTestRate is still 0 if StartCyclicChecking was never called, so in that case
            // the repeat is scheduled with no delay.
            if (this.cyclicTestAlive || oneTimeConnectionTests.Count > 0)
            {
                Invoke(this.networkTestMethodName, this.networkTestRate);
            }
            else
            {
                IsTestInProgress = false;
            }
        }

        void OnDestroy()
        {
            // Reset so a later start request is not blocked by a test that can no longer finish.
            IsTestInProgress = false;
        }

        void Log(string st)
        {
        }
    }
}
