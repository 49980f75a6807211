using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// Static table mapping each wall to the animations it waits for. A wall opens only when every
/// animation in its list is not running.
/// </summary>
public static class WallsInfoBijector
{

	/// <summary>
	/// Built once in the static constructor and handed out by reference, so a caller that edits a
	/// list changes what every later wall of that id waits for.
	/// </summary>
	private static Dictionary<IDAnimationWalls, List<IDAnimations> > animWallsTable;

	static WallsInfoBijector ()
	{

		 	// Every wall id passed to Waller.WaitForWall must have an entry here, or the lookup
		 	// there throws KeyNotFoundException. An empty list makes a wall open at once.
		 	animWallsTable = new Dictionary<IDAnimationWalls, List<IDAnimations>> () {


		{
			IDAnimationWalls.W1_WALL4_LIMBO_END_PANELS, 
			new List<IDAnimations> { // You(User) alla pressure of a GameItem.
				IDAnimations.MT1_PAINTBRUSH_USE,
				IDAnimations.MT2_DICE_USE,
				IDAnimations.MT4_HOTAIR_BALLOON_USE,
				IDAnimations.MT5_SUPER_PAINTBRUSH_USE,
				IDAnimations.MT6_SUPER_DICE_USE,
				IDAnimations.MT7_BOOMERANG_USE,
				IDAnimations.MT8_CLAW_WHOLE_PROCESS,
				IDAnimations.MT9_SWAPPER_WHOLE_PROCESS,

				IDAnimations.A1_CNT_CHANGE_NUMER_ANIM,
				IDAnimations.A22_JUMPINO_NUMBER_TRIP,
				IDAnimations.A2_COLLECT_EFFECT_ANIM,
				IDAnimations.A3_1_FREEZE_ANIM,
				IDAnimations.A3_2_UNFREEZE_ANIM,
				IDAnimations.A6_2_BOARD_NEGATIVE_EXIT_FROM_SCENE,
				IDAnimations.A9_ANY_TRIP_ANIM,
				IDAnimations.A10_ATTACK_TO_BOSS_ANIM,
				IDAnimations.A11_TRIPPY_WORD,
				IDAnimations.A19_BOSS_DIED
			} 
		},
		{
			IDAnimationWalls.W5_OBSTACOLATOR_ANIMS, 
			new List<IDAnimations> { // A character should be speaking after a number was transformed by a boss swapper or a machete effect.
				IDAnimations.A3_2_UNFREEZE_ANIM
			} 
		},
		{
			IDAnimationWalls.W6_WALL4_TRIP_OBSTACS_PER_ORA_FITTIZIO, 
			new List<IDAnimations> { // The tissue anim for boss swapper and machete effect should wait for the animation that make appear the 'fitizia' numeber (comparize nume in gate).
				IDAnimations.A8_FITTIZIA_PER_TRIP_OBSTACS
			} 
		},
		{
			IDAnimationWalls.W7_WALL4_JUMP_ANIM,
			new List<IDAnimations> { 
				IDAnimations.A3_2_UNFREEZE_ANIM,
				IDAnimations.A7_COMPARIZIONE_NUME_IN_GATE_ANTIANIM,
			} 
		},
		{
			IDAnimationWalls.W8_WALL4_P_START_TURN, 
			new List<IDAnimations> { // Anim after That a character arrive on the gate and start to kindly speak
				IDAnimations.A18_CHAR_ENTER_IN_SCENE
			} 
		},

		{
			IDAnimationWalls.W10_WALL4_NEXT_STEP_TUTORIAL,
			new List<IDAnimations> { 
				IDAnimations.A1_CNT_CHANGE_NUMER_ANIM,
				IDAnimations.A22_JUMPINO_NUMBER_TRIP,
				IDAnimations.A2_COLLECT_EFFECT_ANIM,
				IDAnimations.A7_COMPARIZIONE_NUME_IN_GATE_ANTIANIM,
			} 
		},

		{
			IDAnimationWalls.W11_WALL4_LEVEL_TIMER_RESUME, // Wall8 starting conditions
			new List<IDAnimations> { 
				IDAnimations.A5_2_CLEAR_BOARD_EXPLOSION_ANIM
			} 
		},

		{
			IDAnimationWalls.W13_WALL4_TRIP_RUNNER, // Wall9 starting conditions
			new List<IDAnimations> { 
				IDAnimations.MT1_PAINTBRUSH_USE,
				IDAnimations.MT2_DICE_USE,
				IDAnimations.MT4_HOTAIR_BALLOON_USE,
				IDAnimations.MT5_SUPER_PAINTBRUSH_USE,
				IDAnimations.MT6_SUPER_DICE_USE,
				IDAnimations.MT7_BOOMERANG_USE,
				IDAnimations.MT8_CLAW_WHOLE_PROCESS,
				IDAnimations.MT9_SWAPPER_WHOLE_PROCESS
			} 
		},

		{
			IDAnimationWalls.W15_WALL4_BOSS_ATTACK, // Da qui in poi attendi anime utilizzatore di prima
			new List<IDAnimations> { 
				IDAnimations.A1_CNT_CHANGE_NUMER_ANIM,
				IDAnimations.A22_JUMPINO_NUMBER_TRIP,
				IDAnimations.A2_COLLECT_EFFECT_ANIM,
				IDAnimations.A3_2_UNFREEZE_ANIM,
				IDAnimations.A10_ATTACK_TO_BOSS_ANIM,
				IDAnimations.A11_TRIPPY_WORD,

				IDAnimations.A16_KINDLY_BOSS_SLEEPING,
				IDAnimations.A17_CHAR_SCARED_AFTER_COLLECTION_ANIM,
				IDAnimations.A20_CHAR_SBIGOTTITO_AFTER_CNT, 
				IDAnimations.A21_CHAR_SPEAKING, 
			 	IDAnimations.A6_4_BOARD_RESUME_IN_SCENE_ANIM,
                IDAnimations.A5_2_CLEAR_BOARD_EXPLOSION_ANIM, // Se ha fatto l'esplosione puoi aspettare animazioni move riempite.
				IDAnimations.A5_3_MOVES_RUN_OUT_PANEL_ANIM
			} 
		},
		{
			IDAnimationWalls.W17_WALL4_FW, 
			new List<IDAnimations> { 
				IDAnimations.A30_YOU_WIN_WORD,
				IDAnimations.A40_NUMES_HAPPY_VICTORY
			} 
		}
	
	};;




	}

	/// <summary>
	/// Returns the live dictionary, not a copy.
	/// </summary>
	public static Dictionary<IDAnimationWalls, List<IDAnimations>> GetWallsStructure(){
		return animWallsTable;
	}

}
