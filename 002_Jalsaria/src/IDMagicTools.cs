/// <summary>
/// Ids of the magic tools and of the other powers that levels and bosses name. Each magic tool has
/// several names, one per set of callers (views, rules bijectors, shop, boss powers, level editor):
/// they are the same value, so that an id sent by one part is found by the others.
/// </summary>
public enum IDMagicTools {
	NONE = 0,

	PAINTBRUSH = 1,
	PAINT_BRUSH = PAINTBRUSH,
	paintbrush = PAINTBRUSH,
	BRUSH = PAINTBRUSH,
	IdMagicTools_Paintbrush = PAINTBRUSH,

	DICE = 2,
	dice = DICE,
	DADO = DICE,
	IdMagicTools_Dice = DICE,

	BALLOON = 3,
	balloon = BALLOON,
	PALLONCINO = BALLOON,
	HOTBALLOON = BALLOON,
	IdMagicTools_Balloon = BALLOON,

	HOT_AIR_BALLOON = 4,
	HOTAIRBALLOON = HOT_AIR_BALLOON,
	hotairballoon = HOT_AIR_BALLOON,
	MT4 = HOT_AIR_BALLOON,
	ERASEDIMAGINARYMT = HOT_AIR_BALLOON,
	IdMagicTools_HotAirBalloon = HOT_AIR_BALLOON,

	SUPER_PAINTBRUSH = 5,
	SUPERPAINTBRUSH = SUPER_PAINTBRUSH,
	superpaintbrush = SUPER_PAINTBRUSH,
	IdMagicTools_SuperPaintbrush = SUPER_PAINTBRUSH,

	SUPER_DICE = 6,
	SUPERDICE = SUPER_DICE,
	superdice = SUPER_DICE,
	IdMagicTools_SuperDice = SUPER_DICE,

	BOOMERANG = 7,
	boomerang = BOOMERANG,
	IdMagicTools_Boomerang = BOOMERANG,

	CLAW = 8,
	claw = CLAW,
	ARTIGLIO = CLAW,
	IdMagicTools_Claw = CLAW,

	SWAPPER = 9,
	Swapper = SWAPPER,
	swapper = SWAPPER,
	IdMagicTools_Swapper = SWAPPER,

	FREEZE_ONE_NUME = 10,
	FREEZEONENUME = FREEZE_ONE_NUME,
	freezeonenume = FREEZE_ONE_NUME,
	FREEZE = FREEZE_ONE_NUME,
	FREEZE_NUME = FREEZE_ONE_NUME,

	FREEZE_SIDE = 11,
	FREEZESIDE = FREEZE_SIDE,
	freezeside = FREEZE_SIDE,
	FREEZEIMAGINARYMT = FREEZE_SIDE,
	FREEZE_FASCIA = FREEZE_SIDE,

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
