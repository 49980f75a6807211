/// <summary>
/// Ids of the magic tools and of the other powers that levels and bosses name. One name per
/// value: the magic tools pool spawns a tool by the name of its id.
/// </summary>
public enum IDMagicTools {
	NONE = 0,
	PAINTBRUSH = 1,
	DICE = 2,
	BALLOON = 3,
	HOT_AIR_BALLOON = 4,
	SUPER_PAINTBRUSH = 5,
	SUPER_DICE = 6,
	BOOMERANG = 7,
	CLAW = 8,
	SWAPPER = 9,
	FREEZE_ONE_NUME = 10,
	FREEZE_SIDE = 11,
	FREEZE_LAV,

	// Boss powers.
	Bomb,
	ColorBomb,
	FireFlower,
	IceFlower,
	MagicHammer,

	// Level editor powers.
	Hammer,
	Jamshot,
	Jolly,
	Lineablaster,
	Matita,
	Ras,
	Shuffle,
	Uchoo,

	COIN,
	HEART,
	HEXAGONAL_BUTTON,

	// Default powers of the level settings.
	idMultiplierSignal2x,
	idMultiplierSignal3x,
	idMultiplierSignalMax,
	idQuadSignal,
	idMagneticField,
	idClockStop,
	idClockAdd,
	idNumberSwap,
	idColorSwap,
	idShuffle,
	idBomb
}
