/*
 * Forwards analytics calls from the tracking interfaces to the Prime31 FlurryAnalytics plugin. A
 * session starts with one of three API keys, chosen by a beta flag or by a build state. The other
 * methods pass event names, parameters and user data straight through. Timed events are opened by
 * the LogTimed methods and closed by an EndTimed call with the same event name.
 */
using System.Collections.Generic;
using Prime31;

public class AndroidFlurryTracking : IFlurryTracking, ITrackingProvider {
    /// <summary>
    /// The key passed to startSession decides which Flurry project receives the data. The bool
    /// overload of StartSession never selects the production key.
    /// </summary>
    const string AndroidApiKeyDEV = "YOUR_FLURRY_ANDROID_DEV_API_KEY";
    const string AndroidApiKeyBETA = "YOUR_FLURRY_ANDROID_BETA_API_KEY";
	const string AndroidApiKeyPRODUCTION = "YOUR_FLURRY_ANDROID_PRODUCTION_API_KEY";

	public AndroidFlurryTracking() {
	}

	public void StartSession(bool enableCrashReporting, bool enableLogging, bool isBeta) {
		// A false isBeta selects the development key, so this overload can't start a production
		// session.
		if (!isBeta) {
        	Prime31.FlurryAnalytics.startSession(AndroidApiKeyDEV, enableLogging);
		} else {
        	Prime31.FlurryAnalytics.startSession(AndroidApiKeyBETA, enableLogging);
		}
	}
    

	public void StartSession(bool enableCrashReporting, bool enableLogging, IDBuildState idBuildState) {
		// A build state with no matching case starts no session, but SetDebugLog below still runs.
		switch (idBuildState) {
			case IDBuildState.IS_DEVELOPMENT:
				Prime31.FlurryAnalytics.startSession(AndroidApiKeyDEV, enableCrashReporting);
				break;	

			// Simulated-production tracking still reports under the development key.
			case IDBuildState.IS_DEV_TRACK_SIMULATING_PROD:
				Prime31.FlurryAnalytics.startSession(AndroidApiKeyDEV, enableCrashReporting);
				break;	

			case IDBuildState.IS_BETA:
				Prime31.FlurryAnalytics.startSession(AndroidApiKeyBETA, enableCrashReporting);
				break;	
		
			case IDBuildState.IS_PRODUCTION:
				Prime31.FlurryAnalytics.startSession(AndroidApiKeyPRODUCTION, enableCrashReporting);
				break;	
		}

		// Logging is set after the session has started, separately from the flag passed to
		// startSession.
		SetDebugLog(enableLogging);
	}

    public void LogEvent(string eventName) {
        Prime31.FlurryAnalytics.logEvent(eventName);
    }

    public void LogEventWithParams(string eventName, Dictionary<string, string> parameters) {
        Prime31.FlurryAnalytics.logEvent(eventName, parameters);
    }

    public void LogTimedEvent(string eventName) {
        // The true argument marks the event as timed, and it stays open until EndTimedEvent is
        // called with the same name.
        Prime31.FlurryAnalytics.logEvent(eventName, true);
    }

    public void EndTimedEvent(string eventName) {
        Prime31.FlurryAnalytics.endTimedEvent(eventName);
    }

    public void LogTimedEventWithParams(string eventName, Dictionary<string, string> parameters) {
        Prime31.FlurryAnalytics.logEvent(eventName, parameters, true);
    }

    public void EndTimedEventWithParams(string eventName, Dictionary<string, string> parameters) {
        Prime31.FlurryAnalytics.endTimedEvent(eventName, parameters);
    }

    public void SetUserId(string userId) {
        Prime31.FlurryAnalytics.setUserID(userId);
    }

    public void SetAge(int age) {
        Prime31.FlurryAnalytics.setAge(age);
    }

    public void SetGender(Gender gender) {
        // The cast maps by underlying numeric value, so Gender and FlurryGender must keep matching
        // member values.
        Prime31.FlurryAnalytics.setGender((Prime31.FlurryGender)gender);
    }

    public void SetDebugLog(bool shouldEnable) {
        Prime31.FlurryAnalytics.setLogEnabled(shouldEnable);
    }
}
