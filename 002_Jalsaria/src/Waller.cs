/*
 * Tracks which animations are running and defers callbacks until a set of them has finished. Start
 * and end calls flip flags in a table; each end re-checks every erected wall, whose animation set
 * comes from WallsInfoBijector, then the thin wall tied to that one animation, running and
 * discarding the callbacks of any now clear. Waiting on something already clear runs the callback
 * at once.
 */
using  System;
using  System.Collections.Generic;



public static class Waller  {

	/// <summary>
	/// One entry per IDAnimations value, filled at type initialization; true while that animation
	/// is running.
	/// </summary>
	private static Dictionary<IDAnimations, bool>  animationStateTable;
	private static readonly Dictionary<IDAnimations, List<Action>> erectedThinWallTable = new Dictionary<IDAnimations, List<Action>>();
	/// <summary>
	/// Walls still waiting, each holding its animation list and queued callbacks.
	/// </summary>
	private static readonly Dictionary<IDAnimationWalls, UtilWall>  erectedWallTable = new Dictionary<IDAnimationWalls, UtilWall>();
	private static readonly Dictionary<IDAnimationWalls, List<IDAnimations>> wallsStructure;

	static Waller () {
		InitializeAnimationStateTable ();
		wallsStructure = WallsInfoBijector.GetWallsStructure ();
	}

	/// <summary>
	/// Only sets the flag; nothing waits on a start, so no wall is checked.
	/// </summary>
	public static void AnimationStarted(IDAnimations animation){
		animationStateTable [animation] = true;
	}

	/// <summary>
	/// The flag is cleared first so the checks see this animation as finished; full walls settle
	/// before its thin wall.
	/// </summary>
	public static void AnimationEnded(IDAnimations animation){
		animationStateTable [animation] = false;
		UpdateAllWallsState ();
		UpdateThinWallState (animation);
	}

	/// <summary>
	/// A second wait on an erected wall just queues its callback. A new wall whose animations are
	/// all finished runs its callback at once and is never stored; an id missing from the structure
	/// table throws.
	/// </summary>
	public static void WaitForWall(IDAnimationWalls wallId, Action OnComplete){

		if (erectedWallTable.ContainsKey (wallId)) {
			erectedWallTable [wallId].Callbacks.Add (OnComplete);
		} else {
			var wall = CreateWall(wallId, OnComplete); 
			if (!wall.AllAnimationsCompleted ()) {
				erectedWallTable.Add (wallId, wall);
			} else {
				ExectuteCallbacks (wall.Callbacks);
			}
		}
	}

	public static void WaitForThinWall(IDAnimations animation, Action OnComplete){
		
		if (erectedThinWallTable.ContainsKey (animation)) {
			erectedThinWallTable [animation].Add (OnComplete);
		} else if (IsAnimationEnded(animation)) {
			OnComplete ();
		} else{
			erectedThinWallTable.Add (animation, new List<Action> { OnComplete }); 
		}

	}

	/// <summary>
	/// Removes every queued entry equal to the callback; the index only advances when nothing was
	/// removed, so adjacent duplicates aren't skipped. The wall stays erected even if its list
	/// empties.
	/// </summary>
	public static void KillWallCall(IDAnimationWalls idWall, Action callbackToRemove){

		UtilWall wall;
		if (erectedWallTable.TryGetValue (idWall, out wall)) {
			int index = 0;
			while (index < wall.Callbacks.Count) {
				if (wall.Callbacks [index].Equals (callbackToRemove)) {
					wall.Callbacks.RemoveAt (index);
				} else {
					index++;
				}
			}
		}
	}

	public static void KillThinWallCall(IDAnimations idAnimation, Action callbackToRemove){

		List<Action> wall;
		if (erectedThinWallTable.TryGetValue (idAnimation, out wall)) {
			int index = 0;
			while (index < wall.Count) {
				if (wall [index].Equals (callbackToRemove)) {
					wall.RemoveAt (index);
				} else {
					index++;
				}
			}
		}
	}

	public static List<IDAnimations> GetCurrentlyActiveAnimations()
	{
		var animationsList = new List<IDAnimations>();

		foreach (var animationStateEntry in animationStateTable) {
			var animationState = animationStateEntry.Value;

			if (animationState) {
				var idAnimation = animationStateEntry.Key;
				animationsList.Add (idAnimation);
			}
		}

		return animationsList;
	}

	public static List<IDAnimations> GetCurrentlyActiveThinWalls(){

		var thinWallList = GetListFromTable (erectedThinWallTable);
		return thinWallList;
	}

	public static List<IDAnimationWalls> GetCurrentlyActiveWalls(){

		var wallList = GetListFromTable (erectedWallTable);
		return wallList;
	}

	private static void InitializeAnimationStateTable()
	{
		animationStateTable = new Dictionary<IDAnimations, bool> ();

		var animationValues = Enum.GetValues (typeof(IDAnimations));
		foreach (IDAnimations idAnimation in animationValues) {
			animationStateTable.Add (idAnimation, false);
		}
	}

	private static void UpdateAllWallsState(){

		var completedWallIDs = new List<IDAnimationWalls> ();

		// Ids are gathered first because running callbacks can add or remove walls, which would
		// break an enumeration of the live dictionary.
		foreach (var wallTableEntry in erectedWallTable) {
			var wall = wallTableEntry.Value;

			if (wall.AllAnimationsCompleted()) {
				var wallId = wallTableEntry.Key;
				completedWallIDs.Add (wallId);
			}
		}

		foreach (var completedWallId in completedWallIDs) {
			UtilWall completedWall;
			// A nested update may already have run this wall, or put up a new one under the same id that still waits.
			if (!erectedWallTable.TryGetValue (completedWallId, out completedWall) || !completedWall.AllAnimationsCompleted ()) {
				continue;
			}
			var callbacks = completedWall.Callbacks;
			// Removed before its callbacks run, so a callback that waits on the same id gets a new
			// wall.
			erectedWallTable.Remove (completedWallId);
			ExectuteCallbacks (callbacks);
		}
	}

	private static void UpdateThinWallState(IDAnimations animation){

		if (erectedThinWallTable.ContainsKey (animation) && IsAnimationEnded (animation)) {
			List<Action> thinWallActions = erectedThinWallTable [animation];
			// Taken out of the table before running, so a callback that waits on the same
			// animation again is not added to the list being looped.
			erectedThinWallTable.Remove (animation);

			foreach (Action action in thinWallActions) {
				action ();
			}
		}
	}

	private static bool IsAnimationEnded(IDAnimations animation){
		var isActive = animationStateTable [animation];
		return !isActive;
	}

	private static UtilWall CreateWall(IDAnimationWalls wallId, Action callback){

		var animationsToWaitFor = wallsStructure [wallId];

		var wall = new UtilWall (animationsToWaitFor);
		wall.Callbacks.Add (callback);

		return wall;
	}

	private static List<T> GetListFromTable<T, A>(Dictionary<T, A> table){

		var wallEntryList = new List<T> ();
		foreach (var wallEntry in table) {
			wallEntryList.Add (wallEntry.Key);
		}

		return wallEntryList;
	}

	private static void ExectuteCallbacks(List<Action> callbacks){
		// Count is read on each pass, so callbacks appended during the run also execute.
		for(int i = 0; i < callbacks.Count; i++) {
			callbacks [i] ();
		}
	}

	private class UtilWall {

		public List<IDAnimations> Animations {
			get;
			set;
		}
		public List<Action> Callbacks {
			get;
			set;
		}

		public UtilWall(List<IDAnimations> animations){
			this.Animations = animations;
			this.Callbacks = new List<Action> ();
		}

		/// <summary>
		/// Stops at the first running animation; an empty list counts as completed.
		/// </summary>
		public bool AllAnimationsCompleted(){

			var allAnimationsCompleted = true;
			for (int i = 0; i < Animations.Count && allAnimationsCompleted; i++) {
				var animation = Animations [i];
				allAnimationsCompleted &= Waller.IsAnimationEnded (animation);
			}

			return allAnimationsCompleted;
		}

	}




}
