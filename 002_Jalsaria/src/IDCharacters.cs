/// <summary>
/// Characters of the game. Each boss is its EVIL character, with odd values 1 to 9 (FoxyBossPutterView);
/// the KINDLY one follows it.
/// </summary>
public enum IDCharacters {
	MENTORE = 0,
	MR_BEEN_EVIL = 1,
	MR_BEEN_KINDLY = 2,
	MOONIEMAN_EVIL = 3,
	MOONIEMAN_KINDLY = 4,
	VAMPY_MAN_EVIL = 5,
	VAMPY_MAN_KINDLY = 6,
	JOHN_ONE_EYE_EVIL = 7,
	JOHN_ONE_EYE_KINDLY = 8,
	JUSTY_MAN_EVIL = 9,
	JUSTY_MAN_KINDLY = 10,
	CAGE = 11,
	NoneCharacter = 12
}
