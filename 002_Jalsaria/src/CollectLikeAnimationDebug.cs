/*
 * Inspector toggles for tuning the collect effect. Every frame, Update copies the instance fields
 * into matching static fields so other code can read them without a reference. SpawnRate and
 * PathDurate are not copied.
 */
using UnityEngine;
using ObreMex.Utils.Lerping;

public class CollectLikeAnimationDebug : MonoBehaviour {
    public static bool doScale = false;
    public static bool doRotation = false;
    public static bool doPath = false;
    public static OscillationType pathType = OscillationType.FASE_INIZIALE_CONCORDE;
    public static int larghezzaCurva;

    public bool DoOscillazione = false;
    public bool DoScale = false;
    public bool DoRotation = false;
    public bool DoPath = false;
    public float SpawnRate;
    public float PathDurate = 1;
    public OscillationType PathType;
    public int LarghezzaCurva = 1;
    public static bool doOscillazione = false;

    void Update() {

        doOscillazione = DoOscillazione;
        doScale = DoScale;
        doRotation = DoRotation;
        doPath = DoPath;
        pathType = PathType;
        larghezzaCurva = LarghezzaCurva;
    }
}
