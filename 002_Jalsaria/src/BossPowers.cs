/*
 * Holds one boss's attack settings for BossOffensiveView. These are a spawn-rate pool of powers
 * kept in a SpawnRatesManager, inclusive bounds for the moves between attacks and for the powers
 * per attack, and two flags. Fields start from the defaults below, and the setters change them
 * without any range check.
 */
using ObreMex.Utils.Random;

public class BossPowers
{
	private const int DEFAULT_ATTACK_FREQ = 5;

	/// <summary>
	/// Both are 3, so an attack aims for exactly 3 powers unless SetMultipleAttackMetaParams
	/// changes them.
	/// </summary>
	private int multipleAttackMetaInf = 3;
	private int multipleAttackMetaSup = 3;
	private const int DEFULT_MULTIPLE_ATTACK_META_INF = 3;
	private const int DEFULT_MULTIPLE_ATTACK_META_SUP = 3;

	/// <summary>
	/// Both are 5, so the countdown is always 5 and the boss can attack after five counted updates.
	/// </summary>
	private int attackFrequencyMetaInf = DEFAULT_ATTACK_FREQ;
	private int attackFrequencyMetaSup = DEFAULT_ATTACK_FREQ;

	/// <summary>
	/// False unless DisableSamePowersInSameAttack is called; the box flag below likewise needs
	/// AllowMultipleAttackOnSameBox.
	/// </summary>
	private bool dontReapeatPowersInSameAttack;
	private const bool DEFAULT_DONT_REPEAT_POWERS_IN_SAME_ATTACK = false;

	private bool areMultipleAttacksOnSameBoxAllowed;
	private const bool DEFAULT_MULTIPLE_ATTACK_ON_SAME_BOX_ALLOWED = false;

	private SpawnRatesManager<IDMagicTools> spawnRatesManager = new SpawnRatesManager<IDMagicTools>();


	/// <summary>
	/// BossOffensiveView treats these bounds as inclusive. For example, 2 and 4 give a gap of 2, 3
	/// or 4 moves.
	/// </summary>
	public void SetAttackFrequency(int attackFrequencyMetaInf, int attackFrequencyMetaSup) {
		this.attackFrequencyMetaInf = attackFrequencyMetaInf;
		this.attackFrequencyMetaSup = attackFrequencyMetaSup;
	}

	public void SetMultipleAttackMetaParams(int metaInf, int metaSup) {
		multipleAttackMetaInf = metaInf;
		multipleAttackMetaSup = metaSup;
	}

	public void DisableSamePowersInSameAttack () {
		dontReapeatPowersInSameAttack = true;
	}

	public void AllowMultipleAttackOnSameBox () {
		areMultipleAttacksOnSameBoxAllowed = true;
	}

	public int GetAttackFrequencyMetaInf() {
		return attackFrequencyMetaInf;
	}

	public int GetAttackFrequencyMetaSup() {
		return attackFrequencyMetaSup;
	}

	public void AddPower (IDMagicTools idMagicTools) {
		spawnRatesManager.AddElement (idMagicTools);
	}

	public void AddPowers (params IDMagicTools[] idMagicTools) {
		spawnRatesManager.AddElements (idMagicTools);
	}

	public void AddPower (IDMagicTools idMagicTools, float spawnRate) {
		spawnRatesManager.AddElement (idMagicTools, spawnRate);
	}

	public void RemovePower (IDMagicTools idMagicTools) {
		spawnRatesManager.RemoveElement (idMagicTools);
	}

	public void RemoveAllPowers () {
		spawnRatesManager.RemoveAllElements ();
	}

	public SpawnRate<IDMagicTools>[] GetPowersSpawnRates () {
		return spawnRatesManager.GetSpawnRates ();
	}

	public bool GetDontReapeatPowersInSameAttack () {
		return dontReapeatPowersInSameAttack;
	}

	public bool AreMultipleAttacksOnSameBoxAllowed () {
		return areMultipleAttacksOnSameBoxAllowed;
	}

	public int GetMultipleAttackMetaInf() {
		return multipleAttackMetaInf;
	}

	public int GetMultipleAttackMetaSup() {
		return multipleAttackMetaSup;
	}

	/// <summary>
	/// Adds five powers through AddPowers and leaves every other setting at its default.
	/// </summary>
	public static BossPowers GetDefaultPowers() {
		BossPowers bossPowers = new BossPowers();
		bossPowers.AddPowers (
			IDMagicTools.MagicHammer,
			IDMagicTools.Bomb,
			IDMagicTools.ColorBomb,
			IDMagicTools.IceFlower,
			IDMagicTools.FireFlower);
		return bossPowers;
	}
}
