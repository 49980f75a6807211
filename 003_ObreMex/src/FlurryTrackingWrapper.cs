/*
 * Implements both tracking interfaces by forwarding every call unchanged to an
 * AndroidFlurryTracking instance. It adds no logic of its own, so each call behaves as that native
 * class defines.
 */
using UnityEngine;

public class FlurryTrackingWrapper : IFlurryTracking, ITrackingProvider
{
	/// <summary>
	/// Created by the field initializer, so each wrapper owns its own native instance, reachable
	/// only through IFlurryTracking members.
	/// </summary>
	private readonly IFlurryTracking nativeTracking = new AndroidFlurryTracking();

	#region ITrackingProvider implementation
	public void StartSession(bool enableCrashReporting, bool enableLogging, bool isBeta) {
		nativeTracking.StartSession(enableCrashReporting, enableLogging, isBeta);
	}
	
	/// <summary>
	/// This overload takes a build state instead of a beta flag; both overloads pass straight
	/// through.
	/// </summary>
	public void StartSession(bool enableCrashReporting, bool enableLogging, IDBuildState idBuildState) {
		nativeTracking.StartSession(enableCrashReporting, enableLogging, idBuildState);
	}
	
	public void LogEvent(string eventName) {
		nativeTracking.LogEvent(eventName);
	}
	
	public void LogEventWithParams(string eventName, System.Collections.Generic.Dictionary<string, string> parameters) {
		nativeTracking.LogEventWithParams(eventName, parameters);
	}
	
	public void LogTimedEvent(string eventName) {
		nativeTracking.LogTimedEvent(eventName);
	}
	
	public void EndTimedEvent(string eventName) {
		nativeTracking.EndTimedEvent(eventName);
	}
	
	public void LogTimedEventWithParams(string eventName, System.Collections.Generic.Dictionary<string, string> parameters) {
		nativeTracking.LogTimedEventWithParams(eventName, parameters);
	}
	
	public void EndTimedEventWithParams(string eventName, System.Collections.Generic.Dictionary<string, string> parameters) {
		nativeTracking.EndTimedEventWithParams(eventName, parameters);
	}
	
	public void SetUserId(string userId) {
		nativeTracking.SetUserId(userId);
	}		

	public void SetAge(int age) {
		nativeTracking.SetAge(age);
	}
	
	public void SetGender(Gender gender) {
		nativeTracking.SetGender(gender);
	}

	public void SetDebugLog(bool shouldEnable) {
		nativeTracking.SetDebugLog(shouldEnable);
	}
	#endregion
}
