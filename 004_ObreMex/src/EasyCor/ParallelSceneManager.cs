using UnityEngine;

namespace ObreMex.EasyCor
{
    /// <summary>
    /// Scene persistent object that runs concurrent routines via <see cref="EasyCor"/>.<br/>
    /// This is an internal class, use <see cref="EasyCor"/> instead.
    /// </summary>
    internal sealed class ParallelSceneManager : MonoBehaviour
    {
        private void Awake()
        {
            // Keeps the manager, and the loops running on it, alive across scene loads.
            DontDestroyOnLoad(this.gameObject);
        }

        private void OnDestroy()
        {
            // Latches the destroyed flag so later For and While calls fail fast.
            EasyCor.ManagerWasDestroyed();
        }
    }
}
