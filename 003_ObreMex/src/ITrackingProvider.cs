/*
 * Each analytics backend implements this contract. A session starts with either a beta flag or a
 * build state. Events are then logged plainly, with string parameters, or as timed events that the
 * matching End call closes.
 */
using System.Collections.Generic;

/// <summary>
/// An analytics backend behind the static TrackingManager.
/// </summary>
public interface ITrackingProvider {
	void StartSession(bool enableCrashReporting, bool enableLogging, bool isBeta);
	void StartSession(bool enableCrashReporting, bool enableLogging, IDBuildState idBuildState);
	void LogEvent(string eventName);
	void LogEventWithParams(string eventName, Dictionary<string, string> parameters);
	void LogTimedEvent(string eventName);
	void EndTimedEvent(string eventName);
	void LogTimedEventWithParams(string eventName, Dictionary<string, string> parameters);
	void EndTimedEventWithParams(string eventName, Dictionary<string, string> parameters);
	void SetUserId(string userId);
	void SetAge(int age);
	void SetGender(Gender gender);
	void SetDebugLog(bool shouldEnable);
}
