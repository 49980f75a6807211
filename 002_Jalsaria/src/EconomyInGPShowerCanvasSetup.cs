/*
 * Puts the currency display's Canvas on its own fixed sorting layer at order 0 and keeps it hidden
 * until asked; the view shows and hides it through the two public methods.
 */
using UnityEngine;

public class EconomyInGpShowerCanvasSetup : MonoBehaviour {
    // Dico dove deve andar fisso il currency in questione
    private const int ECONOMY_IN_GP_SHOWER_SORTING_LAYER = -666540197;


    private Canvas canvas;

    private void Awake() {
        canvas                = GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingLayerID  = ECONOMY_IN_GP_SHOWER_SORTING_LAYER;
        canvas.sortingOrder    = 0;
    }

    /// <summary>
    /// Start runs after Awake, so the canvas begins hidden; a show request made before Start runs
    /// would be undone here.
    /// </summary>
    private void Start() {
        if (canvas == null) {
            canvas = GetComponent<Canvas>();
        }

        canvas.enabled = false;
    }

    /// <summary>
    /// The null check fetches the Canvas again in case this is called before Awake has set the
    /// field.
    /// </summary>
    public void EnableCanvas4Currency() {
        if (canvas == null) {
            canvas = GetComponent<Canvas>();
        }

        canvas.enabled = true;
    }

    public void DisableCanvas4Currency() {
        if (canvas == null) {
            canvas = GetComponent<Canvas>();
        }

        canvas.enabled = false;
    }
}
