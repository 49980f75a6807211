// Stand-in for the Unity engine: KeyCode, the keys the game asks about (the engine's numbers).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		Space = 32,
		Alpha0 = 48,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53,
		Alpha6 = 54,
		Alpha7 = 55,
		Alpha8 = 56,
		Alpha9 = 57,
		B = 98,
		E = 101,
		G = 103,
		N = 110,
		Q = 113,
		R = 114,
		T = 116,
		U = 117,
		W = 119,
		X = 120,
		Y = 121,
		Keypad1 = 257,
		Keypad2 = 258,
		Keypad3 = 259,
		Keypad4 = 260,
		Keypad5 = 261,
		Keypad6 = 262,
		RightShift = 303,
		LeftShift = 304,
		LeftControl = 306
	}
}
