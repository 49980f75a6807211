/*
 * Spawns and despawns combo containers by prefab name through a PoolManager pool, which is looked
 * up by name on the first spawn.
 */
using PathologicalGames;
using UnityEngine;

public class FC_ComboContainersSpawner : MonoBehaviour
{
    /// <summary>
    /// The ComboContainers Pond
    /// </summary>
    private SpawnPool comboContainersPond;

	public Transform SpawnComboNumeContainer (string comboName, Vector3 pos, Quaternion identity, Transform parent)
    {
        // The pool is found lazily, so despawning before any spawn uses a field that is still
        // null.
        if (comboContainersPond == null)
            comboContainersPond = SpawnFinder.findSpanwPool ("FC_ComboContainersPond");
        return comboContainersPond.Spawn (comboName, pos, identity, parent);
    }

    public void DespawnComboNumeContainer (Transform containerToDespwan, float seconds)
    {
        // Returns the container to the pool after the given number of seconds and reparents it
        // under the pool's transform.
        comboContainersPond.Despawn (containerToDespwan, seconds, comboContainersPond.transform);
    }

    public void DespawnComboNumeContainer (Transform containerToDespwan)
    {
        comboContainersPond.Despawn (containerToDespwan, comboContainersPond.transform);
    }
    
}
