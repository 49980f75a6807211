/*
 * Lists the names of pooled game objects. These cover the gameplay number pieces in six colours
 * and their combo containers, the social list elements, symbols, digit sprites in two colours, and
 * multiplier factors.
 */
using UnityEngine; 

public class PooledObjects
{
	public PooledObjects()
	{
	}

		public static class Elements_GP {
			public const string FullNume_GOName = "FullNume";
			public const string NUME_ROSSO = "NUME_ROSSO";
			public const string NUME_VERDE = "NUME_VERDE";
			public const string NUME_BLUE = "NUME_BLUE";
			public const string NUME_ARANCIO = "NUME_ARANCIO";
			public const string NUME_GIALLO = "NUME_GIALLO";
			public const string NUME_VIOLA = "NUME_VIOLA";

			public static class COMBO_CONTAINERS {
				public const string MT = "FC_MTExplosion";
				public const string VERDE = "FC_GREEN";
				public const string ROSSO = "FC_RED";
				public const string GIALLO = "FC_YELLOW";
				public const string BLU = "FC_BLUE";
				public const string VIOLA = "FC_VIOLET";
				public const string ARANCIO = "FC_ORANGE";
			}
		}

		public static class SerpeElements {
			public const string FRIEND_SCORE_ELEMENT = "FriendScoreElement_NOCU";
			public const string INVITE_FRIEND_ELEMENT = "InviteFriendElement_NOCU";
			public const string FRIEND_GRID_ELEMENT = "FriendGridElement_NOCU";
		}

		public const string PLUS = "Plus";
		public const string CROSS_BLUE = "CROSS_BLUE";
		public const string CROSS_WHITE = "CROSS_WHITE";
		
		/// <summary>
		/// Index equals digit value, so digit d maps to WhiteDigits[d]. For example, 7 gives
		/// "Cifra_7".
		/// </summary>
		public static readonly string[] WhiteDigits = new string[10]
		{ 
			"Cifra_0",
			"Cifra_1",
			"Cifra_2",
			"Cifra_3",
			"Cifra_4",
			"Cifra_5",
			"Cifra_6",
			"Cifra_7",
			"Cifra_8",
			"Cifra_9"
		};
			
		/// <summary>
		/// Uses the same digit-to-index layout as WhiteDigits, with a _BLUE suffix on each name.
		/// </summary>
		public static readonly string[] BlueDigits = new string[10]
		{ 
			"Cifra_0_BLUE",
			"Cifra_1_BLUE",
			"Cifra_2_BLUE",
			"Cifra_3_BLUE",
			"Cifra_4_BLUE",
			"Cifra_5_BLUE",
			"Cifra_6_BLUE",
			"Cifra_7_BLUE",
			"Cifra_8_BLUE",
			"Cifra_9_BLUE",
		};
		
		/// <summary>
		/// Index 0 holds x2, so factor f sits at index f - 2. Only factors 2 to 10 are valid; any
		/// other factor throws IndexOutOfRangeException.
		/// </summary>
		public static readonly string[] Factors = new string[9]
		{
			"FACTOR_X2",
			"FACTOR_X3",
			"FACTOR_X4",
			"FACTOR_X5",
			"FACTOR_X6",
			"FACTOR_X7",
			"FACTOR_X8",
			"FACTOR_X9",
			"FACTOR_X10"
		};
}
