/// <summary>
/// The game's achievements. ID_NULL stands for none. The last four names are the ones the play code
/// dispatches: each stands for the achievement, or the first of the tiers, that it checks.
/// </summary>
public enum IDAchievements {
	ID_NULL,

	A0_VIB_DEFEATER,
	A1_UNLOCK_CESTINO,
	A2_UNLOCK_GUANTO,
	R1_RESCUE_BLUENY,
	R2_RESCUE_FURY,
	R3_RESCUE_MELONY,
	A4_TAKE_FIRST_SELFIE,
	A5_ALL_MULT_10,
	A6_SUPER_JUMP,
	A7_MEGA_JUMP,
	A8_EXTREME_JUMP,
	A9_DOUBLE_TRIPPASTIC,
	A10_TRIPLE_TRIPPASTIC,

	/// <summary>Checked against the jump tiers (A6 to A8).</summary>
	CNT_TIMES_BY_A_SINGLE_JUMP = A6_SUPER_JUMP,
	/// <summary>Checked against the trippastic tiers (A9 and A10).</summary>
	CNT_TIMES_IN_A_SINGLE_MOVE = A9_DOUBLE_TRIPPASTIC,
	/// <summary>Every multiplier at ten.</summary>
	MULTI_TEN = A5_ALL_MULT_10,
	/// <summary>A selfie shot taken.</summary>
	PIZZIKATO = A4_TAKE_FIRST_SELFIE
}
