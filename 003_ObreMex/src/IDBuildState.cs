/// <summary>
/// Which build is running; picks the tracking keys.
/// </summary>
public enum IDBuildState {
	IS_DEVELOPMENT,
	IS_DEV_TRACK_SIMULATING_PROD,
	IS_BETA,
	IS_PRODUCTION
}
