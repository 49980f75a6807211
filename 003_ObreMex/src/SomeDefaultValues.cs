/// <summary>
/// Shared compile-time constants for gameplay limits, layer and object names, screen layout and
/// timing. NO_NUMBER and NO_SIDE both use -1, the multiplier factor runs from 1 to 10, the lives
/// caps are 5 without lift and 8 with it, and the four boot root x positions step by 1000 from
/// -2000 to 1000.
/// </summary>
public class SomeDefaultValues 
{
    public const int NO_NUMBER        = -1;
    public const int MAX_NUMBER_ALLOWED        = 999;
    public const int NO_SIDE          = -1;

    public const int INITIAL_MULT_FACTOR = 1;
    public const int MAX_MULT_FACTOR = 10;

    public const int COLORS_IN_GAMEPLAY = 3;

    public const int INITIAL_COLOR_NUMBER_TRIS_JUMP = 3;

    public const string BUY_BUTTON_SUFFIX  = "_BuyButtonGO";

    public const string   QUANTITY_NUMBER_SORTING_LAYER     =  "Quantity Layer";

    public const int MAX_LIVES_WITHOUT_LIFT  = 5;
    public const int MAX_LIVES_WITH_LIFT     = 8;

    public const float P1_MAINSCREEN_BOOTROOTGO_XPOS = -2000F;
    public const float P2_SERPE_BOOTROOTGO_XPOS = -1000F;
    public const float P3_GP_LEVEL_BOOTROOTGO_XPOS = 0F;
    public const float P4_BRARETRA_BOOTROOTGO_XPOS = 1000F;

    public const float INTERNET_CHECKING_RATE_LASCO = 15F;

    public const float SECONDS_BANNER_SHOWING_FULL = 5;
    public const float SECONDS_BANNER_SHOWING_FAST = 2.5F;

    public const float MOVES_RO_VIDEO_CHANCE = 0.7F;
    public const float BOARD_FULL_AND_TIME_RO_VIDEO_CHANCE = 1.0F;

}
