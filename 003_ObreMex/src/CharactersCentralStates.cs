/// <summary>
/// Groups string arrays of state names under a nested class for each character.
/// </summary>
public static class CharactersCentralStates {

	public static class MrBeen {
		public static string[] MrBeenCentralStates = {"AttackType1", "TakeAttackType1"};
	

	}
}
