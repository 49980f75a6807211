// Stand-in for Prime31 Flurry Analytics (tracking): no service; sessions, events and user data are recorded here.
using System.Collections.Generic;

namespace Prime31
{
	/// <summary>
	/// Keeps each call in public lists and fields instead of sending it to Flurry as the Prime31
	/// plugin does; startSession ignores enableCrashReporting, and an ended timed event is recorded
	/// apart from its start.
	/// </summary>
	public static class FlurryAnalytics
	{
		/// <summary>One logged event: its name, its parameters (null when none) and whether it is timed.</summary>
		public class LoggedEvent
		{
			public string name;
			public Dictionary<string, string> parameters;
			public bool isTimed;
		}

		public static readonly List<string> startedSessionKeys = new List<string>();
		public static readonly List<LoggedEvent> loggedEvents = new List<LoggedEvent>();
		public static readonly List<LoggedEvent> endedTimedEvents = new List<LoggedEvent>();
		public static string userId;
		public static int age;
		public static FlurryGender gender;
		public static bool logEnabled;

		public static void startSession(string apiKey, bool enableCrashReporting)
		{
			startedSessionKeys.Add(apiKey);
		}

		public static void logEvent(string eventName)
		{
			logEvent(eventName, null, false);
		}

		public static void logEvent(string eventName, bool isTimed)
		{
			logEvent(eventName, null, isTimed);
		}

		public static void logEvent(string eventName, Dictionary<string, string> parameters)
		{
			logEvent(eventName, parameters, false);
		}

		public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
		{
			loggedEvents.Add(new LoggedEvent { name = eventName, parameters = parameters, isTimed = isTimed });
		}

		public static void endTimedEvent(string eventName)
		{
			endTimedEvent(eventName, null);
		}

		public static void endTimedEvent(string eventName, Dictionary<string, string> parameters)
		{
			endedTimedEvents.Add(new LoggedEvent { name = eventName, parameters = parameters, isTimed = true });
		}

		public static void setUserID(string userId)
		{
			FlurryAnalytics.userId = userId;
		}

		public static void setAge(int age)
		{
			FlurryAnalytics.age = age;
		}

		public static void setGender(FlurryGender gender)
		{
			FlurryAnalytics.gender = gender;
		}

		public static void setLogEnabled(bool shouldEnable)
		{
			logEnabled = shouldEnable;
		}
	}
}
