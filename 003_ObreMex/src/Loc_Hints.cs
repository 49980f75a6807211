/*
 * Gathers the short and long hint localization keys into one combined array and maps scene
 * transitions to the hint keys available during them. Static fields initialize in textual order.
 * SHORT_HINT_KEYS and LONG_HINT_KEYS are therefore filled before GetAllHintKeys builds
 * ALL_HINTS_KEYS, which in turn is set before the transition table reads it. Moving these fields
 * around could leave nulls behind.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Loc_Hints
{
	private const string HINTS_PREFIX = "Hints/";

	public static class Short
	{
		private const string SHORT_HINTS_PREFIX = "Hints/Shorts/";
		public const string TRIPPASTIC_SPIEGAZIONE = "Hints/Shorts/TrippasticSpiagazione";
		public const string TRIPPASTIC_AUMENTA_MOLTIPLICATORE = "Hints/Shorts/TrippasticAumentaMoltiplicatore";
		public const string TRIPPASTIC_DOPPIO_DANNO = "Hints/Shorts/TrippasticDoppioDanno";
		public const string NUMBER_TRIP_COINS = "Hints/Shorts/NumberTripCoins";
		public const string MULTIPLIER_COINS = "Hints/Shorts/MultiplierCoins";
	}

	private static readonly string[] SHORT_HINT_KEYS = {
		Short.TRIPPASTIC_SPIEGAZIONE,
		Short.TRIPPASTIC_AUMENTA_MOLTIPLICATORE,
		Short.TRIPPASTIC_DOPPIO_DANNO,
		Short.NUMBER_TRIP_COINS,
		Short.MULTIPLIER_COINS
	};

	public static class Long {
		private const string LONG_HINTS_PREFIX = "Hints/Longs/";
		public const string BOSS_NON_SONO_CATTIVI = "Hints/Longs/BossNonSonoCattivi";
		public const string TRIPPASTIC_INCREASE_MULTIPLIER = "Hints/Longs/TrippasticIncreaseMultiplier";
		public const string TRIPPASTIC_CONVERT_MULTIPLIER = "Hints/Longs/TrippasticConvertMultiplier";
		public const string TARGET_ZONE_TAP = "Hints/Longs/TargetZoneTap";
		public const string NUMBER_BOSS_ATTACK = "Hints/Longs/NumberBossAttack";
		public const string GATE_BOOSTER_USAGE = "Hints/Longs/GateBoosterUsage";
	}

	private static readonly string[] LONG_HINT_KEYS = {
		Long.BOSS_NON_SONO_CATTIVI,
		Long.TRIPPASTIC_INCREASE_MULTIPLIER,
		Long.TRIPPASTIC_CONVERT_MULTIPLIER,
		Long.TARGET_ZONE_TAP,
		Long.NUMBER_BOSS_ATTACK,
		Long.GATE_BOOSTER_USAGE
	};

	private static readonly string[] ALL_HINTS_KEYS = GetAllHintKeys();

	/// <summary>
	/// Both transitions hold the same array instance, so writing into an array returned for one
	/// changes the hints for both.
	/// </summary>
	private static readonly Dictionary<SceneTransition, string[]> hintsForTransiotionsTable = new Dictionary<SceneTransition, string[]> { 
		{ SceneTransition.SERPE_TO_GP,
			ALL_HINTS_KEYS
		},
		{ SceneTransition.RETRY_GP,
			ALL_HINTS_KEYS
		}
	};

	/// <summary>
	/// Indexing a Dictionary throws KeyNotFoundException for a missing transition, so call
	/// AnyHintsForThisTransition first.
	/// </summary>
	public static string[] GetHintKeysForThisTransition(SceneTransition transition)
	{
				return hintsForTransiotionsTable[transition];
	}

	public static bool AnyHintsForThisTransition(SceneTransition transition)
	{
		return hintsForTransiotionsTable.ContainsKey(transition);
	}

	private static string[] GetAllHintKeys() 
	{
		// The result holds 11 keys: the five short keys at indices 0 to 4, then the six long keys
		// at 5 to 10.
		string[] all_hints_keys = new string[SHORT_HINT_KEYS.Length + LONG_HINT_KEYS.Length];
		System.Array.Copy(SHORT_HINT_KEYS, all_hints_keys, SHORT_HINT_KEYS.Length);
		// Copying starts at offset SHORT_HINT_KEYS.Length so the long keys follow the short ones
		// without overwriting them.
		System.Array.Copy(LONG_HINT_KEYS, 0, all_hints_keys, SHORT_HINT_KEYS.Length, LONG_HINT_KEYS.Length);
		return all_hints_keys;
	}
}
