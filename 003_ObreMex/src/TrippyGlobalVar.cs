/*
 * Holds process-wide mutable flags for dev-level testing, logging and touch input.
 */
using UnityEngine;

public static class TrippyGlobalVar
{
	public static bool isDevLev = false;
	public static int levelToTest = 1;

	public static bool GlobalLoggerEnabled = true;

	public static bool MasterTouchToggle = true;
}
