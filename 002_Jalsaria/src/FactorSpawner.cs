/*
 * Spawns factor digit objects from the "DigitsPond" SpawnPool, which is looked up once by name in
 * Awake and then reused.
 */
using UnityEngine;
using PathologicalGames;

public class FactorSpawner : MonoBehaviour
{
    public Transform Factor_PH, X_PH, Numb_PH;
    private SpawnPool digitsPond;

    private void secureSpawnFind() {
        if (digitsPond == null) {
            digitsPond = SpawnFinder.findSpanwPool("DigitsPond");
        }
    }

    private void Awake() {
        secureSpawnFind();
    }

	public GameObject getFactorGO(int numero)
	{
		// numero indexes PooledObjects.Factors directly, and this needs Awake to have set
		// digitsPond.
		Transform trans = digitsPond.Spawn(PooledObjects.Factors[numero]);

		return trans.gameObject;
	}
}
