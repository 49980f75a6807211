/*
 * Abstract MonoBehaviour base that SoundsLoader searches for among its children; Bgm and SoundFx
 * derive from it.
 */
using UnityEngine;

public abstract class SoundIdentifierGO : MonoBehaviour
{
    protected SoundIdentifierGO()
    {
    }
}
