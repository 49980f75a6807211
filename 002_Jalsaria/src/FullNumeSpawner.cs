using UnityEngine;
using PathologicalGames;

/// <summary>
/// Nume spawner. Spawns full numes from the body numes pool.
/// </summary>
public class FullNumeSpawner : MonoBehaviour {
    SpawnPool bodyNumesPond;

    /// <summary>
    /// Spawn a nume inside the parent giving its model and returns its transform (seems senseless but it is a way to 
    /// put a nume in GO doesn't already have a nume NumeView in it). 
    /// 1) Since the sorting layer is always reset at default spawning, after we spawn if needed by the fumction calling it 
    /// we change it (as example at cells creation time we spawn numes and change their sorting layer inside board generator in order 
    /// to get ready to be moved). 
    /// </summary>
    /// <returns>The nume.</returns>
    /// <param name="numeModel">Nume model.</param>
    /// <param name="parent">Parent.</param>
    public Transform spawnFullNume(NumeModel numeModel, Transform parent) {
        return spawnFullNume(numeModel, parent, parent.position);
    }

    public FullNumeView spawnFullNumeView(NumeModel numeModel, Transform parent, Vector3 position) {
        if (bodyNumesPond == null) {
            // The pool is found lazily on the first spawn and then cached.
            bodyNumesPond = SpawnFinder.findSpanwPool("BodyNumesPond");
        }
        // Spawn runs OnSpawned first, so the model, name, body and number are applied after it, in
        // this order.
        var newNumeTransform = bodyNumesPond.Spawn("FullNume", position, Quaternion.identity, parent);
        FullNumeView newNume = newNumeTransform.GetComponent<FullNumeView>();
        // The name must be set before the body and number are placed, because later renames keep
        // the suffix set here.
        newNume.InitInternalNumeModelAndSetGOName(numeModel);
        newNume.spawnBodyAndNumber(numeModel);
        return newNume;
    }
    public Transform spawnFullNume(NumeModel numeModel, Transform parent, Vector3 position) {
        return spawnFullNumeView(numeModel, parent, position).transform;
    }

    public void despawnFullNume(Transform numeToDespawn, float seconds) {
        // This relies on bodyNumesPond, which is assigned only by spawnFullNumeView.
        bodyNumesPond.Despawn(numeToDespawn, seconds, bodyNumesPond.transform);
    }
}
