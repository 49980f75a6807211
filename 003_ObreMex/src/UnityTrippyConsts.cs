/// <summary>
/// Gathers the fixed texts and numbers the game looks things up by. These are GameObject names,
/// Resources load paths, pond names, effect names, sorting layer names, level codes, layout offsets
/// and the faces of the numes. Every field is a const inside nested static classes, so callers
/// reach each value through the full nesting, as in
/// UnityTrippyConsts.GOnames.BoardElements.BOX1_GO_NAME. Load paths are built by joining const
/// prefixes at compile time, so renaming a folder means editing one prefix. Several texts sit under
/// more than one constant, and those copies are independent of each other.
/// </summary>
public class UnityTrippyConsts {
	// GO Names
	public static class GOnames {
		/// <summary>
		/// Unity appends this suffix to the name of an object made by Instantiate, so a clone of a
		/// prefab named "Nume_PH" is found as "Nume_PH(Clone)" unless its name is reset.
		/// </summary>
		public const string CLONE_POSTFIX = "(Clone)"; 
		public const string FLOW_CONTROLLER = "FlowControllerGO";
		/// <summary>
		/// Holds the same text as RootGOnames.S3_GP_BOOT_ROOT_GO_NAME; the two are separate consts,
		/// so renaming that object means editing both.
		/// </summary>
		public const string COMMON_LEVEL = "LevelBootRootGO";
		public const string META_BOOTER_GO_NAME = "_MetaBooter";
		/// <summary>
		/// Same text as PersistenGOnames.META_CAMERA_AND_CANVAS_GO_NAME; edit the two together.
		/// </summary>
		public const string META_CAMERA_AND_CANVAS = "MetaCameraAndCanvas";
		public const string MAINSCREEN_MAINCAMERA = "MainScreenMainCamera";
		public const string MAINS_SCREEN_STUFF_PH = "MainScreenStuff_PH";
		public const string SERPE_MAIN_CANVAS = "SerpeMainCanvas";
		public const string SERPE_MAINCAMERA = "SerpeMainCamera";
		public const string SERPE_DIAMOND_ICON_UI = "DiamondImageInSerpe_NOCU";
		public const string SERPE_DIAMOND_BAR_UI = "DIAMONDS_BAR_IN_SERPE_PH_NOCU";
		public const string LONG_SCREEN_PANE = "LONG_SCREEN_PANEL";
		public const string PinLevel_PH_0001 = "PinLevel_PH_0001";
		public const string LOGGERS_CREATOR_GO_NAME = "LoggersCreatorGO";
		public const string PANELS_SPAWN_STRUCTURE_MAINSCREEN = "PANELS_SPAWN_STRUCTURE_MAINSCREEN";
		public const string PANELS_SPAWN_STRUCTURE_SERPE = "PANELS_SPAWN_STRUCTURE_SERPE";
		public const string PANELS_SPAWN_STRUCTURE_GP = "PANELS_SPAWN_STRUCTURE_GP";
		public const string NUMBERGOs_CREATOR_GO_NAME = "NumberGOsCreator"; 
		public const string BOX_SHOADOW_GO_NAME = "BoxShadowsGO";
		public const string PARTICLE_SYSTEM_4_CLEAR_PH_GO_NAME = "PARTICLE_SYSTEM_4_CLEAR_PH";
		public const string CHARACTER_PH = "Character_PH_NOCU";
		public const string ATTACK_START_PH = "ATTACK_START_PH_NOCU";
		public const string POWERS_CONTAINER_GO = "POWERS_CONTAINER_NOCU";
		public const string NUME_PH_4_CAGE = "Nume_PH_NOCU";
		public const string NUME_PH = "Nume_PH";
		public const string FACCIA_PLAYER_FB_GO_NAME = "FacciaPlayerFB";
		public const string ROPE_CREATOR = "RopeCreatorNOCU";
		/// <summary>
		/// Same text as DebugGoNames.TEST_AND_TUNE_GO_NAME below, again as an independent copy.
		/// </summary>
		public const string TEST_AND_TUNE_GO_NAME = "TestAndTuneGO"; 
		public const string LIVES_HEART_GO_NAME = "LIVES_HEART_NOCU";
		public const string FRIENDS_SCORE_FOOTER = "FRIENDS_SCORE_FOOTER_NOCU";
		
		/// <summary>
		/// Name lookups such as GameObject.Find and Transform.Find match names exactly, so each
		/// text here must equal the object's name in the scene or prefab.
		/// </summary>
		public static class BoardElements {
			public const string BOARD_PH_GO_NAME = "BOARD_PH";
			/// <summary>
			/// The prefix plus a number rebuilds the fixed names below: "Box" + 5 gives "Box5",
			/// equal to BOX5_GO_NAME.
			/// </summary>
			public const string BOX_PREFIX_GO_NAME = "Box";
			/// <summary>
			/// Nine box names, the same count as the default LEVEL_BOARD_SIDES ×
			/// LEVEL_BOARD_BOXESPERSIDE = 3 × 3 in LevelBoardConfig.
			/// </summary>
			public const string BOX1_GO_NAME = "Box1";
			public const string BOX2_GO_NAME = "Box2";
			public const string BOX3_GO_NAME = "Box3";
			public const string BOX4_GO_NAME = "Box4";
			public const string BOX5_GO_NAME = "Box5";
			public const string BOX6_GO_NAME = "Box6";
			public const string BOX7_GO_NAME = "Box7";
			public const string BOX8_GO_NAME = "Box8";
			public const string BOX9_GO_NAME = "Box9";
			/// <summary>
			/// Three sides and, after them, three multiplier placeholders, matching the default
			/// LEVEL_BOARD_SIDES of 3.
			/// </summary>
			public const string SIDE1_GO_NAME = "Side1";
			public const string SIDE2_GO_NAME = "Side2";
			public const string SIDE3_GO_NAME = "Side3";
			public const string MULT_1_PHGO_NAME = "Multiplier1_PH";
			public const string MULT_2_PHGO_NAME = "Multiplier2_PH";
			public const string MULT_3_PHGO_NAME = "Multiplier3_PH";
			public const string CESTINO_CONTAINER_PH_GO_NAME = "CESTINO_CONTAINER_PH";
			public const string GUANTO_CONTAINER_PH_GO_NAME = "GUANTO_CONTAINER_PH";
			/// <summary>
			/// Same texts as FROM_RESOURCES.CESTINO_GO_NAME and GUANTO_GO_NAME; the two sets are
			/// separate consts.
			/// </summary>
			public const string CESTINO_GO_NAME = "CestinoGO";
			public const string GUANTO_GO_NAME = "GuantoGO";
		}

		public static class DebugGoNames {
			public const string TEST_AND_TUNE_GO_NAME = "TestAndTuneGO";
		}

		// GO IN RESOURCES FOLDER
		public static class FROM_RESOURCES {
			/// <summary>
			/// Private, yet the nested classes below can use it, since C# gives nested types access
			/// to the private members of their enclosing type. The trailing slash lets it join
			/// directly: GP_Resos + "TutLevs/TUT_LEV" gives "GP_Resos/TutLevs/TUT_LEV".
			/// </summary>
			private const string GP_Resos = "GP_Resos/";
			public const string CESTINO_GO_NAME = "CestinoGO";
			/// <summary>
			/// Each of these objects has a name const and a path const, and the path ends in the
			/// name: "Additional_Elements/CestinoGO" ends in "CestinoGO".
			/// </summary>
			public const string CESTINO_GO_RES = "Additional_Elements/CestinoGO";
			public const string GUANTO_GO_NAME = "GuantoGO";
			public const string GUANTO_GO_RES = "Additional_Elements/GuantoGO";  
			public const string MENTORE_GO = "MentoreGO";
			public const string MOVES_BLOCK_GO = "MosseBlockGO";
			/// <summary>
			/// The "TargetGO/" paths split into "InGp/" and "InPreplay/". The preplay set has two
			/// entries, boss and save element, with no InGp counterpart here.
			/// </summary>
			public const string COLLECTION_TARGET_CHEKCER_GO = "TargetGO/InGp/TargetTypeCollect_GO";
			public const string SCORE_TARGET_CHECKER_GO = "TargetGO/InGp/ScoreTargetType_GO";
			public const string THIRD_TARGET_TYPE_GO = "TargetGO/InGp/ThirdTargetType_GO";
			public const string BOSS_TARGET_IN_PREPLAY_GO = "TargetGO/InPreplay/BossTargetInPreplay_GO";
			public const string SCORE_TARGET_IN_PLEPLAY_GO = "TargetGO/InPreplay/ScoreTargetInPreplay_GO";
			public const string COLLECT_TARGET_IN_PREPLAY_GO = "TargetGO/InPreplay/CollectTargetInPreplay_GO";
			public const string THIRD_TARGET_TYPE_IN_PREPLAY_GO = "TargetGO/InPreplay/ThirdTypeTargetInPreplay_GO";
			public const string SAVE_ELEMENT_TARGET_IN_PREPLAY_GO = "TargetGO/InPreplay/SaveElementTargetInPreplay_GO";
			public const string BOSS_POWERS_GO = "Boss/BossPowersGO";

			/// <summary>
			/// The Boss/ and Cage/ paths carry no GP_Resos prefix, so they resolve from the
			/// Resources root, not from the GP_Resos folder.
			/// </summary>
			public const string ATTACK_TO_BOSS_ANIMATION_MANAGER = "Boss/AttackToBossAnimationManager";
			public const string ATTACK_TO_CAGE_ANIMATION_MANAGER = "Cage/AttackToCageAnimationManager";
			public const string TUT_LEVEL_PATH = GP_Resos + "TutLevs/TUT_LEV";
			public const string HIGHLIGHT_ARROW = GP_Resos + "HighlighArrow";
			public const string TUT_MANO_GO = GP_Resos + "TutManoGO";
			public const string VIGNETTA_PH = GP_Resos + "Vignetta_PH";
			/// <summary>
			/// Shares its last segment with PondsNames.COLLECT_EFFECT_CONTAINER_POND. This one is a
			/// load path, "GP_Resos/Pond/CollectEffectContainerPond", while that one is a bare
			/// name.
			/// </summary>
			public const string COLLECT_EFFECT_CONTAINER_POND = GP_Resos + "Pond/CollectEffectContainerPond";
			/// <summary>
			/// Like the Boss/ and Cage/ paths, the Messages/ and Facebook/ paths start at the
			/// Resources root.
			/// </summary>
			public const string FB_RECEIVED_LIFE_MESSAGE_GO = "Messages/FBReceivedLifeMessageGO";
			public const string FB_REQUESTED_LIFE_MESSAGE_GO = "Messages/FBRequestedLifeMessageGO";
			public const string FB_FRIEND_SCORE_SCROLL_ELEMENT = "Facebook/FriendElement";

			public static class Characters {
				/// <summary>
				/// With no access modifier this const is private to Characters.
				/// </summary>
				const string path = GP_Resos + "Characters/";
				/// <summary>
				/// Resolves to "GP_Resos/Characters/MENTORE_BUONO". Each of the five evil paths
				/// below has a kindly twin that differs only in the _EVIL or _KINDLY suffix, while
				/// DA_CAGE has no pair.
				/// </summary>
				public const string MENTORE_BUONO = path + "MENTORE_BUONO";
				// Evil Characters
				public const string MR_BEEN_EVIL = path + "MR_BEEN_EVIL";
				public const string MOONIEMAN_EVIL = path + "MOONIEMAN_EVIL";
				public const string VAMPY_MAN_EVIL = path + "VAMPY_MAN_EVIL";
				public const string JOHN_ONE_EYE_EVIL = path + "JOHN_ONE_EYE_EVIL";
				public const string JUSTY_MAN_EVIL = path + "JUSTY_MAN_EVIL";
				// Kindly Characters
				public const string MR_BEEN_KINDLY = path + "MR_BEEN_KINDLY";
				public const string MOONIEMAN_KINDLY = path + "MOONIEMAN_KINDLY";
				public const string VAMPY_MAN_KINDLY = path + "VAMPY_MAN_KINDLY";
				public const string JOHN_ONE_EYE_KINDLY = path + "JOHN_ONE_EYE_KINDLY";
				public const string JUSTY_MAN_KINDLY = path + "JUSTY_MAN_KINDLY";
				public const string DA_CAGE = path + "DA_CAGE";
			}

			public static class Braretra {
				/// <summary>
				/// Unlike most paths here, this prefix doesn't start with GP_Resos, so these assets
				/// sit at the Resources root under "Dalravo/".
				/// </summary>
				const string BRARETRA_RES_PREFIX = "Dalravo/";
				/// <summary>
				/// The selfie paths are numbered J1 to J5 in the same character order as the
				/// Characters lists; MR_BEEN resolves to "Dalravo/J1_MrBeenSelfieGO".
				/// </summary>
				public const string MR_BEEN =  BRARETRA_RES_PREFIX + "J1_MrBeenSelfieGO";
				public const string MOONIE_MAN = BRARETRA_RES_PREFIX + "J2_MoonieManSelfieGO";
				public const string VAMPY_MAN = BRARETRA_RES_PREFIX + "J3_VampyManSelfieGO";
				public const string JOHN_ONE_EYE = BRARETRA_RES_PREFIX + "J4_JohnOneEyeSelfieGO";
				public const string JUSTY_MAN = BRARETRA_RES_PREFIX + "J5_JustyManSelfieGO";
				/// <summary>
				/// Shares the prefix but carries no J number.
				/// </summary>
				public const string VIEWER = BRARETRA_RES_PREFIX + "BraretraViewerCanvasGO";
			}

			/// <summary>
			/// Each asset name is its constant name with a TW_ prefix, so NICE loads
			/// "GP_Resos/TrippyWords/TW_NICE".
			/// </summary>
			public static class TrippyWords {
				const string TRIPPY_WORDS_RES_PATH = GP_Resos + "TrippyWords/";
				public const string TRIPPASTIC = TRIPPY_WORDS_RES_PATH + "TW_TRIPPASTIC";
				public const string EXCELLENT = TRIPPY_WORDS_RES_PATH + "TW_EXCELLENT";
				public const string FANCY = TRIPPY_WORDS_RES_PATH + "TW_FANCY";
				public const string GENIUS = TRIPPY_WORDS_RES_PATH + "TW_GENIUS";
				public const string LOVELY = TRIPPY_WORDS_RES_PATH + "TW_LOVELY";
				public const string NICE = TRIPPY_WORDS_RES_PATH + "TW_NICE";
				public const string TRIPPY_TIME = TRIPPY_WORDS_RES_PATH + "TW_TRIPPY_TIME";
			}

			/// <summary>
			/// Unlike its siblings, this class writes the "UiInfShopBar/" folder into every entry
			/// instead of holding it in a prefix const, so a folder rename means editing all ten
			/// lines.
			/// </summary>
			public static class UI_INF_SHOP_BAR {
				public const string LUCCHETTO_GO = GP_Resos + "UiInfShopBar/LucchettoGO";
				public const string PAINTBRUSH_SHOP_CTRL = GP_Resos + "UiInfShopBar/PAINTBRUSH_ShopCTRL";
				public const string DICE_SHOP_CTRL = GP_Resos + "UiInfShopBar/DICE_ShopCTRL";
				public const string BALLOON_SHOP_CTRL = GP_Resos + "UiInfShopBar/BALLOON_ShopCTRL";
				public const string HOT_AIR_BALLOON_SHOP_CTRL = GP_Resos + "UiInfShopBar/HOT_AIR_BALLOON_ShopCTRL";
				public const string CLAW_SHOP_CTRL = GP_Resos + "UiInfShopBar/CLAW_ShopCTRL";
				public const string BOOMERANG_SHOP_CTRL = GP_Resos + "UiInfShopBar/BOOMERANG_ShopCTRL";
				public const string SUPER_PAINTBRUSH_SHOP_CTRL = GP_Resos + "UiInfShopBar/SUPER_PAINTBRUSH_ShopCTRL";
				public const string SUPER_DICE_SHOP_CTRL = GP_Resos + "UiInfShopBar/SUPER_DICE_ShopCTRL";
				public const string SWAPPER_SHOP_CTRL = GP_Resos + "UiInfShopBar/SWAPPER_ShopCTRL";
			}

			public static class YouWinWord {
				const string YOU_WIN_WORD_RES_PATH = GP_Resos + "YouWinWord/";
				/// <summary>
				/// Resolves to "GP_Resos/YouWinWord/YOU_WIN_WORD".
				/// </summary>
				public const string YOU_WIN = YOU_WIN_WORD_RES_PATH + "YOU_WIN_WORD";
			}
		}

		// GOs in the GPScene
		public static class GPComponents {
			/// <summary>
			/// Bare object names with no folder part, unlike the load paths above.
			/// </summary>
			public const string ADDITIONAL_BOARD_ELEMENT_PH_NAME = "ADDITIONAL_BOARD_ELEMENT_PH";
			public const string CANVAS_UI_GP_NAME = "CANVAS_UI_GP";
			public const string UI_SUP_GP_GO_NAME = "UI_SUP_GP";
			public const string UI_INF_GP_GO_NAME = "UI_INF_GP";
			public const string MT_SPAWNER_GO_NAME = "MT_SPAWNER_GO";
			public const string FULL_NUME_SPAWNER_GO_NAME = "FULL_NUME_SPAWNER_GO";
			public const string GATE_GO_NAME = "GateGO";

			public const string MT_USAGE_SPECIAL_AREA = "MT_USAGE_SPECIAL_AREA_PH";
		}

		// Persistent GOs Names
		public static class PersistenGOnames {
			public const string META_CAMERA_AND_CANVAS_GO_NAME = "MetaCameraAndCanvas";
			public const string TOUCH_SCRIPT_MANAGER_GO_NAME = "TouchScriptManager"; 
			public const string APP_PERSISTENT_GOs = "APP_PERSISTENT_GOs";
			public const string APP_GLOBAL_INITS = "AppGlobalInits";
		}

		/// <summary>
		/// S1 to S4 are numbered boot root names. S3's text equals GOnames.COMMON_LEVEL, and S4's
		/// text "DalravoSceneGO" does not contain its constant's Braretra word.
		/// </summary>
		public static class RootGOnames {
			public const string CROSS_C_STUFF_BOOT_ROOT_GO_NAME = "CrossCStuffBootRootGO";
			public const string ADS_BOOT_ROOT_GO_NAME = "ADSBootRootGO";
			public const string LIVES_AND_TIMES_BOOT_ROOT_GO_NAME = "LivesAndTimerBootRootGO";
			public const string UI_BOOT_ROOT_GO_NAME = "UIBootRootGO";
			public const string SOUNDS_BOOT_ROOT_GO_NAME = "SoundsBootRootGO";
			public const string S1_MAINSCREEN_BOOT_ROOT_GO_NAME = "MainScreenRootGOv4";
			public const string S2_SERPE_BOOT_ROOT_GO_NAME = "SerpeScreenBootRootGOv6";
			public const string S3_GP_BOOT_ROOT_GO_NAME = "LevelBootRootGO";
			public const string S4_BRARETRA_BOOT_ROOT_GO_NAME = "DalravoSceneGO";
		}
	} // END OF GOnames Inner



	// Graphic Constants
	public static class GraphicsConst {
		public const float BOSS_MARGIN_OFFSET_ON_TAKING_DAMAGE = 1.25f;
		public const float BOSS_LIFE_BAR_MAXIMUM_OFFSET = 0.005f; 
	}
	 

	// Ponds
	public static class PondsNames {
		/// <summary>
		/// Pond names are matched as plain strings, so the underscore in "MagicTools_Pond" and the
		/// "CE_" and "FC_" prefixes are part of the name.
		/// </summary>
		public const string COMMON_PANELS_POND_NAME = "CommonPanelsPond";
		public const string ONLY_MAINSCREEN_PANELS_POND_NAME = "OnlyMainScreenPanelsPond";
		public const string ONLY_SERPE_PANELS_POND_NAME = "OnlySerpePanelsPond";
		public const string ONLY_GP_PANELS_POND_NAME = "OnlyGPPanelsPond";
		public const string BODY_NUMES_POND_NAME = "BodyNumesPond";
		public const string DIGITS_POND_NAME = "DigitsPond";
		public const string MAGIC_TOOLS_POND_NAME = "MagicTools_Pond"; 
		public const string MT_SHOP_CTRL_POND_NAME = "MTShopCTRLPond";
		public const string MT_BUYPANELS_POND_NAME = "MTBuyPanelsPond";
		public const string OTHER_BOOSTERS_BUY_PANELS_POND_NAME = "OtherBoostersBuyPanelsPond";

		public const string COLLECT_EFFECT_CONTAINER_POND = "CollectEffectContainerPond";
		public const string CE_MOVEMENT_BOXES_POND = "CE_Movement_BoxesPond";

		public const string FC_COMBO_CONTAINERS_POND = "FC_ComboContainersPond";
		public const string CURRENCY_EXPLOSION_POND_NAME = "CurrencyExplosionPond";
		public const string CHARACTERS_POND = "CharactersPond";
		public const string FRIENDS_SCORE_ELEMENT_POND = "FriendsScoreElementPond";
	}

	// PSeffectGONames
	public static class PSeffectsGONames {
		public const string TOON_BANG_EFFECT = "ToonBangEFF";
		public const string TOON_BONK_EFFECT = "ToonBonkEFF";
		public const string TOON_POOF_EFFECT = "ToonPoofEFF";
		public const string TOON_POW_EFFECT = "ToonPowEFF";
		public const string STEEL_EFFECT1 = "SteelEffect1";
		public const string STEEL_EFFECT2 = "SteelEffect2";
	}

	// Sorting Layers
	public static class SortingLayers {
		/// <summary>
		/// These must equal names in the project's sorting layer list, spaces included as in
		/// "Quantity Layer" and "Dragging Element". The draw order comes from that list, not from
		/// the order of these constants.
		/// </summary>
		public const string SFONDO_SL = "Sfondo";
		public const string DEFAULT_SL = "Default";
		public const string LINEA_SERPE_SL = "LineaSerpe";
		public const string BOARD_SL = "Board";
		public const string BOX_SL = "Box";
		public const string NUMES_SL = "Numes";
		public const string MAGIC_BALLS_SL = "MagicBalls";
		public const string CIFRE_SL = "Cifre";
		public const string UI_SL = "UI";
		public const string ABOVEUI_SL = "AboveUI";
		public const string QUANTITY_LAYER = "Quantity Layer";
		public const string TRIS_EFFECT = "Tris_Effect";
		public const string DRAGGING_ELEMENT_SL = "Dragging Element";
		public const string COLLECT_NUMES_SL = "CollectNumes";
		public const string UNDER_PANEL_LAYER = "UnderPanelLayer";
		/// <summary>
		/// Five numbered panel layers, then ABOVE_ANY_PANEL; the numbers in the names do not set
		/// their draw order by themselves.
		/// </summary>
		public const string PANEL_LAYER_1 = "PanelLayer1";
		public const string PANEL_LAYER_2 = "PanelLayer2";
		public const string PANEL_LAYER_3 = "PanelLayer3";
		public const string PANEL_LAYER_4 = "PanelLayer4";
		public const string PANEL_LAYER_5 = "PanelLayer5";
		public const string ABOVE_ANY_PANEL = "AboveAnyPanel";
	}

	 
	// STATIC CONSTANTS
	public static class TrisConsts {
		public const float COLLECT_EFFECT_NUMES_OFFSET_Y = 0.57f;
		public const int TURNS_TO_DEALLOW_MTS_AFTER_CNT = 1;
		public const int STANDARD_JUMP_INCREASING_VALUE = 1;
		public const int NUMBER_OF_SOUND_FOR_CNT_ANIMATIONS = 9;
		public const int THRESHOLD_OF_CNT_ANIMATIONS = 65;
	}

	public static class LevelConst {
		/// <summary>
		/// Both codes are negative and differ from each other. Keep them distinct so one code is
		/// never mistaken for the other.
		/// </summary>
		public const int CURRENT_LEVEL_CODE_FOR_RELOAD = -1;
		public const int CTP_CODE = -2;
	}

	public static class OrderInLayerGraphicsConst{
		/// <summary>
		/// Order in layer ranks renderers only within the same sorting layer, with higher values
		/// drawn on top. So 30 places digits only relative to other renderers in their layer.
		/// </summary>
		public const int DEFAULT_DIGIT_ORDER_IN_LAYER = 30;
	}

	public static class NumesExpression {

		// Duplicato dentro l'enum lì tocca il Description, qui per i tempi di esecuzione
		public const string TRISTE = "Triste";
		public const string ARRABBIATO = "Arrabbiato";
		public const string IMPAURITO = "Impaurito"; 
		public const string SORPRESO = "Sorpreso";
		public const string ANNOIATO = "Annoiato";
		public const string ASSONNATO = "Assonnato";
		public const string FELICE = "Felice";
		/// <summary>
		/// IDLE has no member in Face or daFace, so no enum value leads to it.
		/// </summary>
		public const string IDLE = "Idle";

		/// <summary>
		/// Each Description text equals the string const with the same member name; Face.FELICE
		/// carries "Felice" like FELICE above, so change them in step. Reading a Description needs
		/// reflection over the enum field.
		/// </summary>
		public enum Face {
			[System.ComponentModel.Description("Triste")]
			TRISTE = 0,
			[System.ComponentModel.Description("Arrabbiato")]
			ARRABBIATO = 1,
			[System.ComponentModel.Description("Impaurito")]
			IMPAURITO = 2,
			[System.ComponentModel.Description("Sorpreso")]
			SORPRESO = 3,
			[System.ComponentModel.Description("Annoiato")]
			ANNOIATO = 4,
			[System.ComponentModel.Description("Assonnato")]
			ASSONNATO = 5,
			[System.ComponentModel.Description("Felice")]
			FELICE = 6,
		}

		/// <summary>
		/// Uses the same values 0 to 6 as Face, so casting a Face to daFace through its number
		/// lands on the member with the same name.
		/// </summary>
		public enum daFace {
			TRISTE = 0,
			ARRABBIATO = 1,
			IMPAURITO = 2,
			SORPRESO = 3,
			ANNOIATO = 4,
			ASSONNATO = 5,
			FELICE = 6,

			// The names the callers use for the faces above, each for the one it means.
			sadFace = TRISTE,
			/// <summary>
			/// An alias shares its value with a face above, so daFace.angryFace ==
			/// daFace.ARRABBIATO is true. For a value with several names, Enum.ToString returns one
			/// of them without saying which, so don't rely on its text.
			/// </summary>
			angryFace = ARRABBIATO,
			/// <summary>
			/// Differs from ARRABBIATO only by case. A case-sensitive Enum.Parse tells the two
			/// names apart, yet both give 1.
			/// </summary>
			Arrabbiato = ARRABBIATO,
			frightenedFace = IMPAURITO,
			surprisedFace = SORPRESO,
			bored = ANNOIATO,
			sleepFace = ASSONNATO,
			smileFace = FELICE,
		}

	}

	/// <summary>
	/// The numes use the offset (-1, 6.5) and the MT pair below uses (-0.5, 3.5). The two pairs are
	/// separate consts, and neither is derived from the other.
	/// </summary>
	public static class OffsetForNumesInGuanto {
		public const float NUMES_IN_GUANTO_GO_OFFSET_X = -1f;
		public const float NUMES_IN_GUANTO_GO_OFFSET_Y = 6.5f;
	}
	 
	public static class OffsetForMTInGuanto {
		public const float MT_IN_GUANTO_GO_OFFSET_X = -0.5f;
		public const float MT_IN_GUANTO_GO_OFFSET_Y = 3.5f;
	}

} // Closing Outer Class
