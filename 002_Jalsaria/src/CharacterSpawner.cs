/*
 * Spawns characters from the PathologicalGames pool named "CharactersPond" and despawns them back
 * into it. Each spawn looks the pool up again and caches it.
 */
using PathologicalGames;
using UnityEngine;

public class CharacterSpawner: MonoBehaviour {

    public GameObject MentoreGO;

    private SpawnPool CharacterPond;

    public Transform spawnCharacter(Vector3 pos, Quaternion identity, Transform parent) {
        CharacterPond = SpawnFinder.findSpanwPool("CharactersPond");
        Transform characterSpawned = CharacterPond.Spawn(MentoreGO, pos, identity, parent);
        return characterSpawned;

    }

    public Transform spawnCharacter(IDCharacters IDCharacter, Transform parent) {
        CharacterPond = SpawnFinder.findSpanwPool("CharactersPond");
        // The prefab is chosen by the enum name, so a pool prefab must be named exactly like the
        // id, e.g. MR_BEEN_EVIL.
        Transform characterSpawned = CharacterPond.Spawn(IDCharacter.ToString(), parent.position, Quaternion.identity, parent);
        return characterSpawned;
    }

    /// <summary>
    /// Uses the pool cached by a spawn call, so a spawn must come first. The character is despawned
    /// after the given seconds and placed under the pool's transform.
    /// </summary>
    public void despawnCharacter(Transform character, float seconds) {
        CharacterPond.Despawn(character, seconds, CharacterPond.transform);
    }

}
