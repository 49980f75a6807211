/// <summary>
/// Gathers as string constants the trigger, parameter and state names that the game's animations
/// are driven by, sorted into nested static classes by what they animate. Nothing here holds state
/// or runs code. Callers pass a constant where an animation name is wanted, so the string value,
/// not the constant's name, is what has to match. Several classes reuse one value: "Start", for
/// example, appears five times, so a constant's class tells which object it is meant for, not that
/// its string is distinct. Besides the strings there is one int, DEFAULT_LAYER, and one enum,
/// PanelDirections.
/// </summary>
public static class AnimatorTriggers {

    /// <summary>
    /// Values shared by many kinds of animated object rather than tied to one character or piece.
    /// </summary>
    public static class Generics {

        #region Constants

        /// 
        /// The default layer cosnstant for the animation
        /// 
        public const int DEFAULT_LAYER = -1;
        /// <summary>
        /// The constant's name marks "CtpMoveTo" as an integer parameter of a level pin; the value
        /// itself says nothing of its type.
        /// </summary>
        public const string LEVEL_PIN_CTP_MOVE_TO_INTEGER = "CtpMoveTo";
        public const string LEVEL_PIN_GO_TO_NEXT_LEVEL_TRIGGER = "GoToNextLevel";

        public const string ENABLED_ANIMATION_TRIGGER = "Enabled";
        public const string START = "Start";

        #endregion


        #region Animation States

        /// <summary>
        /// EXIT_FROM_SCENE_TRIGGER and EXIT_FROM_SCENE_GOING_UP_TRIGGER are different strings,
        /// "ExitFromScene" and "ExitFromSceneGoingUp";
        /// PanelDirectionsString.EXIT_FROM_SCENE_GOING_UP holds the first of them.
        /// </summary>
        public const string ENTER_IN_SCENE_TRIGGER = "EnterInScene";
        public const string EXIT_FROM_SCENE_TRIGGER = "ExitFromScene";
        public const string EXIT_FROM_SCENE_GOING_UP_TRIGGER = "ExitFromSceneGoingUp";
        public const string RESUME_IN_SCENE_TRIGGER = "ResumeInScene";
        public const string TARGET_REACHED_TRIGGER = "TargetReached";


        /// <summary>
        /// IDLE and DUMMY carry no TRIGGER suffix, unlike their neighbours, so their names alone do
        /// not say whether they are triggers or state names.
        /// </summary>
        public const string IDLE = "Idle";
        public const string DUMMY = "Dummy";

        public const string TO_HALF_TRIGGER = "ToHalf";
        public const string TO_FULL_TRIGGER = "ToFull";
        public const string FEEDBACK_TOUCH_TRIGGER = "FeedbackTouch";

        /// <summary>
        /// The constant names say SHOWER while the values say Currency, so search animation assets
        /// for "ShowCurrency" and "HideCurrency".
        /// </summary>
        public const string SHOW_CURR_SHOWER_TRIGGER = "ShowCurrency";
        public const string HIDE_CURR_SHOWER_TRIGGER = "HideCurrency";

        #endregion

        #region boolEnuns

        /// <summary>
        /// Listed under the bool heading, so it names a parameter meant to hold true or false
        /// rather than one to fire.
        /// </summary>
        public const string ACTIVATED_BOOL = "Activated";

        #endregion


    }

    /// <summary>
    /// Eyelid, hat and eye animations shared by characters. Most eye values come in Start/End pairs
    /// with the same suffix, e.g. EYE_START_PAURA "StartPaura" with EYE_END_PAURA "EndPaura".
    /// </summary>
    public static class GenericsCharacters {
        #region Animator trigger variables
        public const string PALPEBRA_DW_TO_MIDDLE = "PalpebraDW-TO-Middle";
        public const string PALPEBRA_UP_TO_MIDDLE = "PalpebraUP-TO-Middle";
        public const string PALPEBRA_UP_AND_DW_TO_MIDDLE = "PalpebraUPandDW-TO-Middle";
        public const string PALPEBRA_UP_TO_3QUARTS = "PalpebraUP-TO-3Quarts";
        public const string PALPEBRA_ALL_DW = "PalpebraALLDW";
        /// <summary>
        /// PALPEBRA_CLOSE_RAPID's value is "CloseRapid", without the Palpebra prefix that the
        /// eyelid values above carry.
        /// </summary>
        public const string PALPEBRA_CLOSE_RAPID = "CloseRapid";
        public const string CAPPELLO_START_SX = "StartCappelloSX";
        public const string CAPPELLO_START_DX = "StartCappelloDX";
        public const string CAPPELLO_START_SLEEP_NORMALLY = "StartSleepNormally";
        public const string CAPPELLO_START_SLEEP_SCARYING = "StartSleepScarying";
        /// <summary>
        /// "Type" stands apart from the Start/End values around it; only its constant name ties it
        /// to the hat animations.
        /// </summary>
        public const string CAPPELLO_ANIMATION_TYPE = "Type";
        /// <summary>
        /// GENERIC_START and GENERIC_END are the bare strings "Start" and "End", the same values as
        /// HowToPlaySpecificTriggers.START and END.
        /// </summary>
        public const string GENERIC_START = "Start";
        public const string GENERIC_END = "End";
        public const string CAPPELLO_END = "CappelloEnd";
        public const string EYE_START_VERY_HAPPY = "StartVeryHappy";
        public const string EYE_END_VERY_HAPPY = "EndVeryHappy";
        public const string EYE_START_PAURA = "StartPaura";
        public const string EYE_END_PAURA = "EndPaura";
        public const string EYE_START_POWER_THROW_LEFT = "StartPowerThrowLeft";
        public const string EYE_END_POWER_THROW_LEFT = "EndPowerThrowLeft";
        public const string EYE_START_POWER_THROW_RIGHT = "StartPowerThrowRight";
        public const string EYE_END_POWER_THROW_RIGHT = "EndPowerThrowRight";
        public const string EYE_START_CIRCOSPETTO = "StartCircospetto";
        public const string EYE_END_CIRCOSPETTO = "EndCircospetto";
        public const string EYE_START_FOLLOW_NUMES = "StartFollowNumes";
        public const string EYE_END_FOLLOW_NUMES = "EndFollowNumes";
        public const string EYE_START_STORDITO = "StartStordito";
        public const string EYE_END_STORDITO = "EndStordito";
        public const string EYE_START_LOOK_POWERS = "StartLookPowers";
        /// <summary>
        /// Pairs with EYE_START_LOOK_POWERS: the value is "EndLookPowers", plural, though the
        /// constant name ends in POWER.
        /// </summary>
        public const string EYE_END_LOOK_POWER = "EndLookPowers";
        public const string EYE_START_LOOK_UP = "StartLookUp";
        public const string EYE_END_LOOK_UP = "EndLookUp";
        public const string EYE_LOOK_LEFT = "LookLeft";
        public const string EYE_LOOK_RIGHT = "LookRight";
        public const string EYE_LOOK_DOWN = "LookDown";
        public const string EYE_LOOK_LEFT_UP_RIGHT = "LookLeftUpRight";
        public const string EYE_LOOK_RIGHT_UP_LEFT = "LookRightUpLeft";
        public const string EYE_LOOK_LEFT_DOWN_RIGHT = "LookLeftDownRight";
        public const string EYE_LOOK_RIGHT_DOWN_LEFT = "LookRightDownLeft";
        public const string EYE_LOOK_LEFT_RIGHT = "LookLeftRight";
        public const string EYE_LOOK_RIGHT_LEFT = "LookRightLeft";
        public const string EYE_LOOK_RIGHT_DOWN_RIGHT = "LookRightDownRight";
        public const string EYE_LOOK_LEFT_DOWN_LEFT = "LookLeftDownLeft";
        /// <summary>
        /// These two differ only in the last word, Rapido or Lento; their values begin
        /// "LookDownRight" while the constant names begin EYE_LOOK_RIGHT_DOWN, so search by value.
        /// </summary>
        public const string EYE_LOOK_RIGHT_DOWN_UP_RIGHT_DOWN_RAPIDO = "LookDownRightUpRightDownRapido";
        public const string EYE_LOOK_RIGHT_DOWN_UP_RIGHT_DOWN_LENTO = "LookDownRightUpRightDownLento";
        #endregion
    }

    /// <summary>
    /// Body animations of whole characters. Many actions have a Start value, a looping value and an
    /// End value, and numbered variants such as TYPE1 and TYPE2 are separate strings rather than
    /// one parameter with a number.
    /// </summary>
    public static class Characters {
        
        #region Animator trigger variables
        public const string ENTRY_TYPE1 = "EntryType1";
        public const string ENTRY_TYPE2 = "EntryType2";
        public const string ENTRY_TYPE3 = "EntryType3";

        /// <summary>
        /// END_SPEAK and END_SLEEP below name a type, while END_FELICE and END_ESULTO do not.
        /// </summary>
        public const string END_TO_IDLE = "EndToIdle";

        public const string START_SPAVENTO = "StartSpavento";
        public const string END_SPAVENTO = "EndSpavento";

        public const string START_ALZA_BASTONE_SX = "StartAlzaBastoneSX";
        public const string START_ALZA_BASTONE_DX = "StartAlzaBastoneDX";

        public const string START_FELICE = "StartFelice";
        public const string FELICE_TYPE1 = "FeliceType1";
        public const string FELICE_TYPE2 = "FeliceType2";

        public const string END_FELICE = "EndFelice";

        public const string START_SBIGOTTITO = "StartSbigottito";
        public const string END_SBIGOTTITO = "EndSbigottito";

        public const string START_SPEAK = "StartSpeak";
        public const string SPEAKING_TYPE1 = "SpeakingType1";
        public const string SPEAKING_TYPE2 = "SpeakingType2";
        public const string END_SPEAK_TYPE1 = "EndSpeakType1";
        public const string END_SPEAK_TYPE2 = "EndSpeakType2";

        public const string START_SLEEP = "StartSleep";
        public const string SLEEPING_TYPE1 = "SleepingType1";
        public const string SLEEPING_TYPE2 = "SleepingType2";
        public const string END_SLEEP_TYPE1 = "EndSleepType1";
        public const string END_SLEEP_TYPE2 = "EndSleepType2";

        public const string START_ESULTO_TYPE1 = "StartEsultoType1";
        public const string START_ESULTO_TYPE2 = "StartEsultoType2";
        public const string ESULTO_TYPE1 = "EsultoType1";
        public const string ESULTO_TYPE2 = "EsultoType2";
        public const string END_ESULTO = "EndEsulto";

        public const string START_EXIT = "StartExit";
        public const string END_STAY_OUT = "EndStayOut";

        public const string START_ATTACK_TYPE1 = "StartAttackType1";
        public const string START_ATTACK_TYPE2 = "StartAttackType2";
        public const string ATTACK_TYPE1 = "AttackType1";
        public const string ATTACK_TYPE2 = "AttackType2";

        /// <summary>
        /// POST_TAKE_ATTACK has three types while START_TAKE_ATTACK has only TYPE1, and
        /// START_TAKING_DAMAGE is split by side as CE, DX and SX instead of by number.
        /// </summary>
        public const string POST_TAKE_ATTACK_TYPE1 = "PostTakeAttackType1";
        public const string POST_TAKE_ATTACK_TYPE2 = "PostTakeAttackType2";
        public const string POST_TAKE_ATTACK_TYPE3 = "PostTakeAttackType3";

        public const string START_TAKING_DAMAGE_CE = "StartTakingDamageCE";
        public const string START_TAKING_DAMAGE_DX = "StartTakingDamageDX";
        public const string START_TAKING_DAMAGE_SX = "StartTakingDamageSX";
        public const string START_TAKE_ATTACK_TYPE1 = "StartTakeAttackType1";

        public const string START_DEFEATED = "StartDefeated";
        public const string END_DEFEATED = "EndDefeated";

        public const string FOXY_ENTRY = "FoxyEntry";

        public const string LAUGH_AFTER_NO_DAMAGE_INFLICT = "LaughAfterNoDamageInflict";

        public const string START_CRYING = "StartCrying";

        #endregion
    }

    public static class Numes {

        #region Triggers

        public const string HAPPINESS = "Happiness";
        public const string NUME_BOXED_TRIGGER = "Boxed";
        public const string NUME_PRESSED_TRIGGER = "Pressed";
        /// <summary>
        /// The only value in Numes that starts in lower case; its constant names it as a method
        /// name rather than a trigger.
        /// </summary>
        public const string LAST_ANIMATION_FINISHED_METHOD_NAME = "lastAnimationFinished";
        public const string FULL_NUME_IDLE = "FullNumeIdle";
        public const string NUME_SORPRESO = "Sorpreso";
        public const string SPAWN_NOW = "Spawn";

        #endregion


        #region Happy victory

        /// <summary>
        /// Trigger and state names for the same victory differ by one underscore:
        /// BODY_HAPPY_VICTORY is "BodyHappyVictory", BODY_HAPPY_VICTORY_STATE is
        /// "Body_HappyVictory", so passing one where the other is meant gives a name that does not
        /// match.
        /// </summary>
        public const string BODY_HAPPY_VICTORY = "BodyHappyVictory";
        public const string DIGIT_HAPPY_VICTORY = "DigitHappyVictory";

        public const string BODY_HAPPY_VICTORY_STATE = "Body_HappyVictory";
        public const string DIGIT_HAPPY_VICTORY_STATE = "Digit_HappyVictory";

        #endregion

        #region Stalling

        /// <summary>
        /// The stall values keep an underscore before _Stallo, like the state names above.
        /// </summary>
        public const string TO_IDLE_STALLO = "ToIdle_Stallo";
        public const string MOVE_ONE_NUME_STALLO = "MoveOneNume_Stallo";
        public const string SWAP_TWO_NUMES_STALLO = "SwapTwoNumes_Stallo";

        #endregion
    }

    /// <summary>
    /// START "Start" and RESET "Reset" are the same strings as Generics.START and Braretra.RESET.
    /// </summary>
    public static class Multipliers {
        #region Animator triggers
        public const string START = "Start";
        public const string RESET = "Reset";
        public const string START_COLLECTION = "StartCollection";
        public const string END_COLLECTION = "EndCollection";
        public const string LEVEL = "Level";
        #endregion
    }

    /// <summary>
    /// Two parallel sets of six, one for each GameColors member other than NO_COLOR. ROTATE_NOW
    /// values keep the English colour words, the ROTATION values do not, e.g. BLUE_ROTATION is
    /// "BluRotation", so one set can't be built from the other by swapping a prefix.
    /// </summary>
    public static class Tris {
        #region Animator Variables
        public const string MOVE_NOW = "MoveNow";
        public const string ROTATE_NOW_BLUE = "RotateNowBlue";
        public const string ROTATE_NOW_GREEN = "RotateNowGreen";
        public const string ROTATE_NOW_YELLOW = "RotateNowYellow";
        public const string ROTATE_NOW_RED = "RotateNowRed";
        public const string ROTATE_NOW_VIOLET = "RotateNowViolet";
        public const string ROTATE_NOW_ORANGE = "RotateNowOrange";

        public const string BLUE_ROTATION = "BluRotation";
        public const string GREEN_ROTATION = "VerdeRotation";
        public const string YELLOW_ROTATION = "GialloRotation";
        public const string RED_ROTATION = "RossoRotation";
        public const string VIOLET_ROTATION = "ViolaRotation";
        public const string ORANGE_ROTATION = "ArancioRotation";


        /// <summary>
        /// COLLECTED_SOME_NUMES and COLLECTED_ALL_NUMES are separate strings, not one parameter
        /// with a count.
        /// </summary>
        public const string LEVEL_STARTED = "LevelStarted";
        public const string COLLECTED_SOME_NUMES = "CollectedSomeNumes";
        public const string COLLECTED_ALL_NUMES = "CollectedAllNumes";

        public const string NUMES_IN_COLLECTION = "NumesInCollection";
        public const string NUMES_ALREADY_COLLECTED = "NumesAlreadyCollected";
        #endregion
    }
    /// <summary>
    /// RESET "Reset" here is the same string as Multipliers.RESET.
    /// </summary>
    public static class Braretra {

        #region Buttons
        public const string POP_IN_BUTTON = "PopIn";
        public const string POP_OUT_BUTTON = "PopOut";
        public const string RESET = "Reset";
        #endregion

    }

    /// <summary>
    /// Idle comes in types A and B here rather than the numbered types used elsewhere, while
    /// WANT_TO_EXIT uses 1 and 2.
    /// </summary>
    public static class NumeInCage {

        #region Animator Tirgger

        public const string START = "Start";
        public const string IDLE_TYPE_A = "IdleTypeA";
        public const string IDLE_TYPE_B = "IdleTypeB";
        public const string WANT_TO_EXIT_1 = "WantToExit1";
        public const string WANT_TO_EXIT_2 = "WantToExit2";
        public const string START_TAKE_ATTACK = "StartTakeAttack";
        public const string END_TAKE_ATTACK = "EndTakeAttack";
        public const string START_FREE = "StartFree";

        #endregion
    }

    /// <summary>
    /// All three values begin with Granchio.
    /// </summary>
    public static class InSerpeAnimTriggers {

        #region InSerpe other elements anims

        public const string GRANCHIO_WALK = "GranchioWalk";
        public const string GRANCHIO_SCARED = "GranchioScared";
        public const string GRANCHIO_EYES_ROTATION = "GranchioEyesRotation";

        #endregion
    }

    /// <summary>
    /// The region heading ties these two values to the HowToPlay pages numbered 4 and 5.
    /// </summary>
    public static class HowToPlaySpecificTriggers {
        #region HowToPlayGP4,5
        public const string START = "Start";
        public const string END = "End";
        #endregion
    }

    /// <summary>
    /// TOP is 0 and BOTTOM is 1. The alias members share those values, so they compare equal, a
    /// switch holding both TOP and GoingUp as separate cases does not compile, and Enum.ToString
    /// may return either name.
    /// </summary>
    public enum PanelDirections {
        TOP,
        BOTTOM,

        // The names the callers use for the members above, each for the one it means.
        GoingUp = TOP,
        /// <summary>
        /// GoingDown and Down are both BOTTOM, giving three names for 1 and two for 0.
        /// </summary>
        GoingDown = BOTTOM,
        Down = BOTTOM,
    }

    /// <summary>
    /// Nothing here maps a PanelDirections member to one of these strings, so each caller pairs
    /// them itself.
    /// </summary>
    public static class PanelDirectionsString {

        /// <summary>
        /// Holds "ExitFromScene", the same as Generics.EXIT_FROM_SCENE_TRIGGER, while the
        /// going-down value does carry its direction.
        /// </summary>
        public const string EXIT_FROM_SCENE_GOING_UP = "ExitFromScene";
        public const string EXIT_FROM_SCENE_GOING_DOWN = "ExitFromSceneGoingDown";
        /// <summary>
        /// Pages are named only P1 to P3.
        /// </summary>
        public const string PAGE_1 = "P1";
        public const string PAGE_2 = "P2";
        public const string PAGE_3 = "P3";

    }

    /// <summary>
    /// SPAWN_PACK's value is "SpawnNow", not Numes.SPAWN_NOW's "Spawn", so the two are not
    /// interchangeable.
    /// </summary>
    public static class GiftPackTriggers {
        public const string SPAWN_PACK = "SpawnNow";
        public const string OPEN_PACK = "OpenNow";
    }
}
