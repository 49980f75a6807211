/// <summary>
/// Ids of the boosters owned and used in a level. The numbers follow the magic tools (MT1 paintbrush ...
/// MT9 swapper), then the bin, the clear board and extra moves boosters, then the glove.
/// Several names stand for one booster: the models and the views name them differently.
/// </summary>
public enum IDBoosterInGp {
	PAINTBRUSH = 1,
	PAINT_BRUSH = PAINTBRUSH,
	DICE = 2,
	BALLOON = 3,
	HOT_AIR_BALLOON = 4,
	SUPER_PAINTBRUSH = 5,
	SUPER_DICE = 6,
	MT6_POWER = SUPER_DICE,
	BOOMERANG = 7,
	// The boomerang model reports itself as MT2.
	MT2 = BOOMERANG,
	CLAW = 8,
	SWAPPER = 9,
	Swapper = SWAPPER,
	CESTINO = 10,
	CESTINO_USAGE = CESTINO,
	_11_CLEAR_BOARD_BOOSTER = 11,
	_12_EXTRA_MOVES_BOOSTER = 12,
	GUANTO = 13,
	GUANTO_USAGE = GUANTO
}
