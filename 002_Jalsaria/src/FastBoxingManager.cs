/*
 * Detects and animates a quick drag that sends a piece straight into a box. The static helpers use
 * state that Awake copies from the injected instance: the enabled flag and the box and freeze
 * matrices. DiscoverFastBoxing therefore only works after one FastBoxingManager has awoken, and a
 * later instance overwrites that state. DiscoverFastBoxing filters the drag, casts a ray from the
 * piece's parent along the drag direction, resolves the hit to its target box and checks that box;
 * ExecuteFastBoxingLerp then moves the piece onto it.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class FastBoxingManager : View
{
    public bool isEnabled;

    private static bool IS_ENABLED;

    private static IMatrixBoxes matrBox;
    private static IMatrixFreeze matrFreeze;

    [Inject]
    public IMatrixBoxes matrixBoxes { get; set; }

    [Inject]
    public IMatrixFreeze matrixFreeze { get; set; }

    //Utilities
    private static bool drawGizmos;
    private static Vector2 gizmosStart;
    private static Vector2 gizmosDirection;

    protected override void Awake()
    {
        base.Awake();
        IS_ENABLED = isEnabled;
        matrBox = this.matrixBoxes;
        matrFreeze = this.matrixFreeze;
    }

    /// <summary>
    /// Returns true and sets hittedBox only when every check passes; otherwise hittedBox stays
    /// null.
    /// </summary>
    public static bool DiscoverFastBoxing(GameObject toBeBoxGO, out GameObject hittedBox, float dragTime, bool iAmMagicTools)
    {
        bool isFastBoxingDiscovered = false;
        hittedBox = null;

        //Filtraggio drag
        if(DragFilters(toBeBoxGO, dragTime))
        {
            Vector2 WCOrigin = toBeBoxGO.transform.parent.position;
            // Points from the parent to the dragged piece, so the ray follows the way the piece
            // was pulled.
            Vector2 direction = toBeBoxGO.transform.position - toBeBoxGO.transform.parent.position;

            // Unlimited range against the fixed layer mask; only the first hit counts.
            RaycastHit2D rayCastHit = Physics2D.Raycast(WCOrigin, direction, Mathf.Infinity, 16384);
            bool isHittedSomething = rayCastHit.transform != null;

            if (isHittedSomething)
            {
                GameObject target = GetTargetBox(rayCastHit.transform.gameObject);
                if (IsValidBoxToHit(target, iAmMagicTools))
                {
                    hittedBox = target;
                    isFastBoxingDiscovered = true;
                }
            }
        }
        return isFastBoxingDiscovered;
    }

    public static void ExecuteFastBoxingLerp(GameObject toBeBoxGO, GameObject box, System.Action onBoxingLerpCompleted)
    {
        // Tweens the piece onto the box over 0.1 seconds, then runs the callback.
        toBeBoxGO.transform.DOMove(box.transform.position, 0.1f).OnComplete(() =>
        {
            onBoxingLerpCompleted();
        });
    }

    //################### FILTRI ####################

    private static bool DragFilters(GameObject toBeBoxGO, float dragTime)
    {
        // Requires the feature enabled, a parent whose own parent has a GateView, and a drag of at
        // most 0.45 seconds.
        return IS_ENABLED && toBeBoxGO.transform.parent != null
                       && toBeBoxGO.transform.parent.parent.GetComponent<GateView>()
                       && dragTime <= 0.45f;
    }

    private static GameObject GetTargetBox(GameObject collidedGO)
    {
        // The collider the ray hit must carry a FastBoxingView, whose TargetBox is the box
        // actually checked.
        return collidedGO.GetComponent<FastBoxingView>().TargetBox;
    }

    private static bool IsValidBoxToHit(GameObject go, bool iAmMagicTools)
    {
        bool isBoxView = go.GetComponent<BoxView>() != null;
        bool iAmValidBox = false;

        if (isBoxView)
        {
            // The box's GameObject name maps to its ID, then to the matrix coordinates used for
            // the full and frozen checks.
            IDBoxes boxID = GONamesBijector.getIDBoxFromBoxGOName(go.name);
            MatrixCoordinates matrixCoords = matrBox.GetMatrixCoordinatesFromIDBox(boxID);

            // With magic tools the box must be full, otherwise empty; in both cases it must not be
            // frozen.
            iAmValidBox = iAmMagicTools ? matrBox.isBoxFull(matrixCoords) && !matrFreeze.isBoxFreezed(matrixCoords)
                                        : !matrBox.isBoxFull(matrixCoords) && !matrFreeze.isBoxFreezed(matrixCoords);
        }
        
        return (isBoxView && iAmValidBox);
    }

    private static bool IsValidBoxForNume(GameObject go)
    {
        bool isBoxView = go.GetComponent<BoxView>() != null;
        bool iAmValidBox = false;

        if (isBoxView)
        {
            IDBoxes boxID = GONamesBijector.getIDBoxFromBoxGOName(go.name);
            MatrixCoordinates matrixCoords = matrBox.GetMatrixCoordinatesFromIDBox(boxID);

            iAmValidBox = !matrBox.isBoxFull(matrixCoords) && !matrFreeze.isBoxFreezed(matrixCoords);
        }

        return (isBoxView && iAmValidBox);
    }

    private static bool IsValidBoxForMT(GameObject go)
    {
        bool isBoxView = go.GetComponent<BoxView>() != null;
        bool iAmValidBox = false;

        if (isBoxView)
        {
            IDBoxes boxID = GONamesBijector.getIDBoxFromBoxGOName(go.name);
            MatrixCoordinates matrixCoords = matrBox.GetMatrixCoordinatesFromIDBox(boxID);

            iAmValidBox = !matrBox.isBoxFull(matrixCoords) && !matrFreeze.isBoxFreezed(matrixCoords);
        }

        return (isBoxView && iAmValidBox);
    }
}
