/// <summary>
/// Ids of special eye animations; NO_SPECIAL_ANIM stands for none.
/// </summary>
public enum IDEyeSpecialAnimations {
    NO_SPECIAL_ANIM,
    CIRCOSPETTO,
    STORDITO,
    VERY_HAPPY,
    FOLLOW_NUMES,
    PAURA,
    POWER_THROW_LEFT,
    POWER_THROW_RIGHT,
    LOOK_POWERS,
    LOOK_UP
}
