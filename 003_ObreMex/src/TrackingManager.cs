/*
 * Scene component that exposes the injected tracking provider through static methods, so code can
 * log analytics without injection. Awake copies the injected provider into a static field. It then
 * starts a session with crash reporting off, the inspector's logging flag and the build state.
 * Every static method forwards to that field.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;

public class TrackingManager : View {

	/// <summary>
	/// Shared by all instances, so a later instance's Awake replaces it. Static calls made before
	/// any Awake find a null field and throw.
	/// </summary>
	private static ITrackingProvider _trackingProvider;
	
	public bool EnableLogging;
	
	[HideInInspector]
	public bool IsBeta;	
	[HideInInspector]
	public IDBuildState idBuildState;
	
	[Inject]
	public ITrackingProvider trackingProvider { get; set; }
	
	/// <summary>
	/// The copy happens after base.Awake; if the provider has not been injected by then, the static
	/// field is set to null.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();		
		_trackingProvider = trackingProvider;
		StartSession (false, EnableLogging, idBuildState);
	}
	
	public static void StartSession(bool enableCrashReporting, bool enableLogging, bool isBeta) {
		_trackingProvider.StartSession(enableCrashReporting, enableLogging, isBeta);
	}
	
	public static void StartSession(bool enableCrashReporting, bool enableLogging, IDBuildState idBuildState) {
		_trackingProvider.StartSession(enableCrashReporting, enableLogging, idBuildState);
	}
	
	public static void LogEvent(string eventName) {
		_trackingProvider.LogEvent(eventName);
	}
	
	public static void LogEventWithParams(string eventName, System.Collections.Generic.Dictionary<string, string> parameters) {
		_trackingProvider.LogEventWithParams(eventName, parameters);
	}
	
	public static void LogTimedEvent(string eventName) {
		_trackingProvider.LogTimedEvent(eventName);
	}
	
	public static void EndTimedEvent(string eventName) {
		_trackingProvider.EndTimedEvent(eventName);
	}
	
	public static void LogTimedEventWithParams(string eventName, System.Collections.Generic.Dictionary<string, string> parameters) {
		_trackingProvider.LogTimedEventWithParams(eventName, parameters);
	}
	
	public static void EndTimedEventWithParams(string eventName, System.Collections.Generic.Dictionary<string, string> parameters) {
		_trackingProvider.EndTimedEventWithParams(eventName, parameters);
	}
	
	public static void SetUserId(string userId) {
		_trackingProvider.SetUserId(userId);
	}		

	public static void SetAge(int age) {
		_trackingProvider.SetAge(age);
	}
	
	public static void SetGender(Gender gender) {
		_trackingProvider.SetGender(gender);
	}

	public static void SetDebugLog(bool shouldEnable) {
		_trackingProvider.SetDebugLog(shouldEnable);
	}

}
