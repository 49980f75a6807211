using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using System;
using System.Linq;
using DG.Tweening;
using SRF;
using UnityEngine;

public class FullNumeView : View, ITouchableElement, IBoardDraggableElement {
    #region Private variables
    private const float DEFAULT_TIME_MOVE_NUME_IN_BOX = .107f;
    private bool isBeingDragged = false;
    private NumeModel numeModel;
    internal NumeMovingStates numeBehaviorState;
    internal MoveOrigin numeOrigin;

    private NumeNumberPlacer numeNumberPlacer;
    private NumeBodyPlacer numeBodyPlacer;
    private PathologicalGames.SpawnPool mySpawnPool;

    #region Collider Area
    CollideManager collideManager;
    int collideWithThisLayer;
    Vector2 upLeft = new Vector2(), downRight = new Vector2();
    internal GameObject closestGOCollided = null;
    private bool isColliding = false;
    BoxCollider2D myBoxCollider;
    float initialBoxColliderSizeX, initialBoxColliderSizeY;
    #endregion

    #region Animtor
    private Animator animatorNume;
    private Animator animatorCorpoNume;
    #endregion

    #region Corpo Numero Emozioni
    private ExpressionNumeManagerView expressionNumeManagerView;
    #endregion

    #region Dragging
    private int fingerIndex = -1;
    private Vector3 deltaPosition = new Vector3();
    [HideInInspector]
    public DragElement dragger;
    private float dragStartTime;
    #endregion

    MeshRenderer[] allChildrenMeshRenderers;
    
    ReferenceChangesListenator closestGOreferenceChangesListenator;

    Vector3 guantoPositionForNume;

    string initialGOName = string.Empty;

    internal Signal iCollided = new Signal();
    #endregion

    #region Public Variables
    private static int numesSpawnedCounter = 0;
    public bool IsBeingDragged { get { return isBeingDragged; } }
    public Signal numeChangedItsPosition;
    #endregion

    #region Injections
    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    [Inject]
    public NumeWithBoxCollidedDDDSignal numeWithBoxCollidedDDDSignal { get; set; }

    [Inject]
    public NumeNotCollideWithBoxSignal numeNotCollideWithBoxSignal { get; set; }

    public NumeModel NumeModel {
        get {
            return numeModel;
        }
    }
    #endregion

    #region Unity Event functions
    protected override void Awake() {
        base.Awake();
        animatorNume = GetComponent<Animator>();
        collideManager = GetComponent<CollideManager>();

        numeNumberPlacer = GetComponentInChildren<NumeNumberPlacer>();
        numeBodyPlacer = GetComponentInChildren<NumeBodyPlacer>();

        inizializeColliderArea();

        numeChangedItsPosition = new Signal();
    }
    #endregion
    #region Area inside "numero" gam object responsible for colliding
    private void inizializeColliderArea() {
        int cellaLayer = 8;
        int boxLayer = 11;
        // Layers 8 and 11 give the mask (1<<8)|(1<<11) = 256 + 2048 = 2304, so drag hits only
        // objects on those two layers are reported.
        collideWithThisLayer = (1 << cellaLayer) | (1 << boxLayer);

        upLeft = new Vector2();
        downRight = new Vector2();

        closestGOCollided = null;
        // The listener starts out holding null and is compared against the per-frame hit in
        // onDragOperations, so its signals fire only when the hit object changes.
        closestGOreferenceChangesListenator = new ReferenceChangesListenator(closestGOCollided);

        myBoxCollider = GetComponent<BoxCollider2D>();
        // These sizes are captured once in Awake, so returnToInitialBoxColliderSize restores the
        // prefab size even after the pooled instance has been resized and reused.
        initialBoxColliderSizeX = myBoxCollider.size.x;
        initialBoxColliderSizeY = myBoxCollider.size.y;
    }
    #endregion


    #region PathoLogical Games functions
    /// <summary>
    /// PoolManager calls this on every reuse while Awake runs once, so per-spawn state is reset
    /// here. SubscribreToTouchEvents must run before InitializeNumeViewState because it assigns
    /// dragger.
    /// </summary>
    private void OnSpawned(PathologicalGames.SpawnPool spawnPool) {
        // debug purpose only
        initialGOName = name;

        this.mySpawnPool = spawnPool;
        SubscribreToTouchEvents();
        InitializeNumeViewState();

        // The piece sits exactly on its parent whatever spawn position was passed.
        transform.localPosition = Vector2.zero;
        // This runs inside Spawn, before InitInternalNumeModelAndSetGOName, so the name suffix
        // uses the count after this increment.
        numesSpawnedCounter++;

        MakeMeTouchable();

        EndOperationsAndVisuallySpawn();
    }

    private void EndOperationsAndVisuallySpawn() {
        setAnimatorTrigger("Spawn");
    }
    #endregion

    private void InitializeNumeViewState() {
        MakeMeDraggable();

        numeBehaviorState = NumeMovingStates.EndOnField;
        numeOrigin = MoveOrigin.FromGate;

        // Pieces spawned under a Box start not draggable. This needs a non-null parent.
        if (transform.parent.tag == "Box")
            MakeMeNotDraggable();

        isBeingDragged = false;
    }

    public void InitInternalNumeModelAndSetGOName(NumeModel numeModel) {
        this.numeModel = numeModel;
        changeFullNumeGOName(numeModel.Number, numeModel.Color, firstTime: true);
    }

    /// <summary>
    /// Spawns body and number of the given numeModel
    /// </summary>
    /// <param name="numeModel">Nume model.</param>
    public void spawnBodyAndNumber(NumeModel numeModel) {
        numeBodyPlacer.PlaceBody(numeModel.Color);
        numeNumberPlacer.PlaceNumber(numeModel.Number);
        // Sorting-layer changes only reach renderers cached here, so the cache is refreshed every
        // time the body or number children are replaced.
        allChildrenMeshRenderers = GetComponentsInChildren<MeshRenderer>();
    }

    /// <summary>
    /// Sets the numeModel in the View
    /// </summary>
    /// <param name="newNume">New nume.</param>
    private void setNumeModelFieldsInView(NumeModel newNume) {
        numeModel = newNume;
    }

    #region Dragging Subscriptions

    public void SubscribreToTouchEvents() {
        dragger = GetComponent<DragElement>();
        dragger.enabled = true;

        dragger.dragStartSignal.AddListener(onDragStartOperations);
        dragger.dragSignal.AddListener(onDragOperations);
        dragger.dragEndSignal.AddListener(onDragEndOperations);
    }

    public void UnsubscribeFromTouchEvents() {
        dragger.enabled = false;

        dragger.dragStartSignal.RemoveListener(onDragStartOperations);
        dragger.dragSignal.RemoveListener(onDragOperations);
        dragger.dragEndSignal.RemoveListener(onDragEndOperations);
    }
    #endregion

    #region Dragging behaviours 

    /// <summary>
    /// Initial function for the nume drag. Is called once when the drag starts.
    /// </summary>
    void onDragStartOperations() {
        dragStartTime = Time.time;
        //Sets Dragging State
        isBeingDragged = true;
        // Hover listeners are attached only for the length of a drag and removed in
        // onDragEndOperations, so box-hover signals fire only while dragging.
        closestGOreferenceChangesListenator.ObjectReferenceChangedSignal.AddListener(OnClosestGoReferenceChanged);
        closestGOreferenceChangesListenator.ObjectChangedToNullSignal.AddListener(OnClosestGoNull);

        //Move and set order in layer
        changeThisNumeSL("Dragging Element");
    }


    /// <summary>
    /// Called every frame when the nume is dragged. Updates the collider area (see axis inside the body in where collision is detected)
    /// and checks if the nume collides with something, saving the last hit element in hit gameobjcet
    /// </summary>
    public void onDragOperations() {
        updateCornersColliders();
        // The hit object is overwritten every frame. After release it holds the last thing hit, or
        // null.
        isColliding = collideManager.hasCollidedRect(upLeft, downRight, collideWithThisLayer, out closestGOCollided);
        closestGOreferenceChangesListenator.CheckInstanceChanges(closestGOCollided);
    }

    /// <summary>
    /// Once drag is released it then checks wether the nume has landed on an empty or an uncompleted cell. if it has then it becomes a child of it...
    /// otherwise it goes back to its parent (box, cell )
    /// </summary>
    public void onDragEndOperations() {
        closestGOreferenceChangesListenator.ObjectReferenceChangedSignal.RemoveListener(OnClosestGoReferenceChanged);
        closestGOreferenceChangesListenator.ObjectChangedToNullSignal.RemoveListener(OnClosestGoNull);

        GameObject fastBoxCollidingGO;
        // The hold time feeds fast boxing, which takes the drag duration into account.
        float dragDuration = Time.time - dragStartTime;
        // Branch order matters. Bin, glove and buy buttons win first, then fast boxing, then any
        // other hit. With no hit and no fast box the piece returns to its parent.
        if (isColliding && IsCollidingWithAddyElem()) {
            // asks to the template to move a spawned nume in a Box or a nume in a guanto or a nume in a cut
            iCollided.Dispatch();
        } else if(FastBoxingManager.DiscoverFastBoxing(gameObject, out fastBoxCollidingGO, dragDuration, false)) {
            // closestGOCollided and iCollided are set only when the lerp completes, so listeners
            // see the box only after the piece has arrived.
            FastBoxingManager.ExecuteFastBoxingLerp(gameObject, fastBoxCollidingGO, () => {
                closestGOCollided = fastBoxCollidingGO;
                numeWithBoxCollidedDDDSignal.Dispatch(closestGOCollided.name, NumeModel.Color);
                iCollided.Dispatch();
            });
        } else if (isColliding) {
            iCollided.Dispatch();
        } else {            
            BackToParentPosition();
        }
        // This is cleared at once, even when the fast-box callback is still pending.
        isBeingDragged = false;
    }

    private bool IsCollidingWithAddyElem() {
        var isCollidingWithAddyElem = closestGOCollided.CompareTag("Cestino")
            || closestGOCollided.CompareTag("Guanto")
            || closestGOCollided.CompareTag("GuantoBuyButton")
            || closestGOCollided.CompareTag("CestinoBuyButton");
        return isCollidingWithAddyElem;
    }

    public void OnClosestGoReferenceChanged() {
        // A box hover reports the box name and the piece colour. Any other object counts as
        // leaving the box.
        if (closestGOCollided.CompareTag("Box")) {
            numeWithBoxCollidedDDDSignal.Dispatch(closestGOCollided.name, NumeModel.Color);
        } else {
            numeNotCollideWithBoxSignal.Dispatch();
        }
    }

    void OnClosestGoNull() {
        numeNotCollideWithBoxSignal.Dispatch();
    }

    // Added in order to handle the correct dragging behaviours of the GO 
    public void MakeMeDraggable() {
        dragger.enabled = true;
    }

    public void MakeMeNotDraggable() {
        dragger.enabled = false;
    }

    /// <summary>
    /// Using the transform of the nume, it updates the two area points of the colliding zone, 
    /// getting the x and y position offset of the points from the position and then compunting the actual position to send to the 
    /// collider
    /// </summary>
    private void updateCornersColliders() {
        // The hit area is a fixed 20x20 square around the pivot, independent of the collider. At
        // (3,4) this gives upLeft (-7,14) and downRight (13,-6).
        upLeft.x = transform.position.x + -10f;
        upLeft.y = transform.position.y + 10f;

        downRight.x = transform.position.x + 10f;
        downRight.y = transform.position.y + -10f;
    }

    /// <summary>
    /// Moves the GameObject to its father position.... should be used just before destroying the entire Gameobject. Is fired when the nume has not hit 
    /// a cell or another piece of a group of a cell * or generally something that is drag-able (see collider) -
    /// /// </summary>
    public void BackToParentPosition() {
        isBeingDragged = false;

        // The return sound plays only when the piece is more than 8.5 units from its parent.
        if (Vector3.Distance(transform.position, transform.parent.position) > 8.5f) {
            PlaySoundFxDddSignal.Dispatch("NumeBackToParent");
        }

        if (numeOrigin == MoveOrigin.Guanto) {
            // This uses the same (-1, +6.5) offset as guantaTheNume, so a piece returning to the
            // glove lands where it first sat.
            guantoPositionForNume = new Vector3(transform.parent.position.x - 1f, transform.parent.position.y + 6.5f);
            // The sorting layer goes back to "Numes" only when the tween completes, so the piece
            // stays on the dragging layer while flying back.
            transform.DOMove(guantoPositionForNume, 0.2f).OnComplete(returnToInitialSLandTriggerNumeBoxedAnim);
        } else {
            transform.DOMove(transform.parent.position, 0.2f).OnComplete(returnToInitialSLandTriggerNumeBoxedAnim);
        }

        numeNotCollideWithBoxSignal.Dispatch();
        
    }

    /// <summary>
    /// Transfers the nume visually dependened on were it lands
    /// </summary>
    /// <param name="arrivingBox">Arriving box.</param>
    // Box arriving: position move to the box and sorting layer change to numes in box... 
    public void transferTheNumeVisuallyIntoABox(Transform arrivingBox) {
        transferTheNumeVisuallyIntoABox(arrivingBox, DEFAULT_TIME_MOVE_NUME_IN_BOX);
    }

    public void transferTheNumeVisuallyIntoABox(Transform arrivingBox, float time4Moving) {
        MakeMeNotDraggable();
        // Reparenting happens before the tween. The shadow reset reads closestGOCollided, not
        // arrivingBox, which needs that object to carry a BoxView.
        transform.SetParent(arrivingBox.transform);
        closestGOCollided.GetComponent<BoxView>().returnToInitialShadow();
        numeChangedItsPosition.Dispatch();
        transform.DOMove(arrivingBox.transform.position, time4Moving).OnComplete(returnToInitialSLandTriggerNumeBoxedAnim);
    }

    // Guanto arriving: position move to (-1f, +6.5f) from the guanto, and change parent...
    public void guantaTheNume() {
        numeBehaviorState = NumeMovingStates.EndOnField;
        numeOrigin = MoveOrigin.Guanto;
        // The glove position is taken from the hit object, so closestGOCollided must be the glove
        // here.
        guantoPositionForNume = new Vector3(closestGOCollided.transform.position.x - 1f, closestGOCollided.transform.position.y + 6.5f);
        transform.DOMove(guantoPositionForNume, 0.1f).OnComplete(returnToInitialSLandTriggerNumeBoxedAnim);
        closestGOCollided.GetComponent<ElementInGuantoPutter>().Guantami(transform);
        MakeMeDraggable();
        numeChangedItsPosition.Dispatch();
    }

    // Cestino arriving: position and parent


    /// <summary>
    /// Seguenza di metodi per distruggere il nume in seguito alla cestinata, 
    /// seguire questo ordine se si desidera rimediarsi un po' meno di 
    /// problemi di sorta :).
    /// </summary>
    public void cestinaNume() {
        // The layer is reset and listeners are notified before the despawn, which waits for the 1
        // second fade.
        returnToInitialNumeSL();
        numeChangedItsPosition.Dispatch();
        destroyTheNumeGO(false, 1f);
    }

    #endregion Dragging behaviours

    #region Change FullNume Properties

    #region Change Nume SortingLayer

    /// <summary>
    ///  Put as a parent in order to be on top of the cell, change sorting layer with deltaSortingLayer
    /// </summary>>
    public void returnToInitialNumeSL() {
        changeThisNumeSL("Numes");
    }
    #endregion

    private void animationNumeBoxedTriggerated() {
        animatorNume.SetTrigger("Boxed");
    }
    private void returnToInitialSLandTriggerNumeBoxedAnim() {
        changeThisNumeSL("Numes");
        animatorNume.SetTrigger("Boxed");
    }


    #region Change Nume Body and Number

    /// <summary>
    /// Used for changing both body and number of the nume.
    /// </summary>
    /// <param name="newNumeModel">New nume model.</param>
    public void changeNumeBodyAndNumber(NumeModel newNumeModel) {
        setNumeModelFieldsInView(newNumeModel);

        changeNumeBody(newNumeModel);
        changeNumeNumber(newNumeModel);
    }

    /// <summary>
    /// Changes nume body.
    /// </summary>
    /// <param name="newNumeModel">New nume.</param>
    public void changeNumeBody(NumeModel newNumeModel, bool withFade = false, float fadeDuration = 1f) {
        setNumeModelFieldsInView(newNumeModel);
        numeBodyPlacer.PlaceBody(newNumeModel.Color, withFade, fadeDuration);
        changeFullNumeGOName(newNumeModel.Number, newNumeModel.Color);
        allChildrenMeshRenderers = GetComponentsInChildren<MeshRenderer>();
    }

    /// <summary>
    /// Changes nume body.
    /// </summary>
    /// <param name="newNumeColor">New nume color.</param>
    public void changeNumeBody(GameColors newNumeColor, bool withFade = false, float fadeDuration = 1f) {
        // This mutates the current model instance in place, so anyone holding that same model sees
        // the new colour.
        numeModel.Color = newNumeColor;
        changeNumeBody(numeModel, withFade, fadeDuration);
    }

    /// <summary>
    /// Changes the nume number.
    /// </summary>
    /// <param name="newNume">New nume.</param>
    public void changeNumeNumber(NumeModel newNume, bool withFade = false, float fadeDuration = 1f) {
        setNumeModelFieldsInView(newNume);
        numeNumberPlacer.PlaceNumber(newNume.Number, withFade, fadeDuration);
        changeFullNumeGOName(newNume.Number, newNume.Color);
        allChildrenMeshRenderers = GetComponentsInChildren<MeshRenderer>();
    }

    public void changeNumeNumber(int newNumeNumber, bool withFade = false, float fadeDuration = 1f) {
        // This also mutates the current model in place.
        numeModel.Number = newNumeNumber;
        changeNumeNumber(numeModel, withFade, fadeDuration);
    }
    #endregion

    #region Change the Sorting Layer of the GameObject
    /// <summary>
    /// Changes the sorting layer of the numes
    /// </summary>
    /// <param name="newSortingLayer">New sorting layer.</param>
    public void changeThisNumeSL(string newSortingLayer) {
        foreach (MeshRenderer rend in allChildrenMeshRenderers) {
            rend.sortingLayerName = newSortingLayer;
        }
    }

    public void changeThisNumeSL(int newSortingLayer) {
        foreach (MeshRenderer rend in allChildrenMeshRenderers) {
            rend.sortingLayerID = newSortingLayer;
        }
    }

    int deltaOrderInLayerAdded;
    public void changeThisNumeSLOrderAdd(int orderInLayer) {
        foreach (MeshRenderer rend in allChildrenMeshRenderers) {
            rend.sortingOrder += orderInLayer;
        }
        // This keeps the net offset applied. Adding 3 and then 2 stores 5, and a reset subtracts
        // 5, bringing the orders back to their start.
        deltaOrderInLayerAdded += orderInLayer;
    }

    public void changeThisNumeSLOrderSub(int orderInLayer) {
        foreach (MeshRenderer rend in allChildrenMeshRenderers) {
            rend.sortingOrder -= orderInLayer;
        }
        deltaOrderInLayerAdded -= orderInLayer;
    }

    public void changeThisNumeSLOrderReset() {
        changeThisNumeSLOrderSub(deltaOrderInLayerAdded);
    }
    #endregion

    /// <summary>
    /// Changes the name of the whole gameobject numero. Uses the number and the new color of the body
    /// </summary>
    /// <param name="number">Number.</param>
    private void changeFullNumeGOName(int number, GameColors color, bool firstTime = false) {
        string newName = number.ToString();
        string newBodyColor = color.ToString();
        if (firstTime) {
            gameObject.name = newName + ", " + newBodyColor + "_" + numesSpawnedCounter;
        } else {
            // Everything after the first "_" is kept as the suffix, so "4, Red_7" becomes "9,
            // Blue_7". With no "_", IndexOf returns -1 and the whole old name is kept as the
            // suffix.
            int extraInfoStartAt = name.IndexOf("_");
            string extraInfo = name.Substring(extraInfoStartAt + 1);
            gameObject.name = newName + ", " + newBodyColor + "_" + extraInfo;
        }
    }

    public void changeMyBoxColliderSizeX(float x) {
        changeMyBoxColliderSize(x, myBoxCollider.size.y);
    }

    public void changeMyBoxColliderSizeY(float y) {
        changeMyBoxColliderSize(myBoxCollider.size.x, y);
    }

    public void changeMyBoxColliderSize(float x, float y) {
        myBoxCollider.size = new Vector2(x, y);
    }

    public void returnToInitialBoxColliderSize() {
        changeMyBoxColliderSize(initialBoxColliderSizeX, initialBoxColliderSizeY);
    }
    #endregion Change FullNume Properties

    #region Special Functions

    #region Destroy Routine
    /// <summary>
    /// Destroy nume (NumeView) spawned, reset and set init position. 
    /// </summary>
    public void destroyTheNumeGO(bool withFade = false, float fadeDuration = 1f) {
        resetNumeAnimation();
        numeBodyPlacer.TryDespawnBody(withFade, fadeDuration);
        numeNumberPlacer.TryDespawnCurrentNumber(withFade, fadeDuration);
        // Without a fade the despawn is scheduled with zero delay instead of after the fade.
        if (!withFade) {
            fadeDuration = 0f;
        }
        ObreMex.SuperInvoke.SuperInvoke.Run(() => {
            // The despawn reparents the piece under the pool transform.
            mySpawnPool.Despawn(transform, mySpawnPool.transform);
        }, fadeDuration);
    }

    /// <summary>
    /// Used for initializing resetting things when populating the board in the lastViewsGenerator function in solver
    /// </summary>
    public void InitOperationsForAutomaticBoardPopulation() {
        MakeMeNotDraggable();
        // The parent becomes the current target, so later transfers act as if the piece had been
        // dropped on it.
        closestGOCollided = transform.parent.gameObject;
    }

    /// <summary>
    /// Used in cestino view in order to animate its final form.
    /// </summary>
    /// <param name="triggerName">Trigger name.</param>
    public void setAnimatorTrigger(string triggerName) {
        animatorNume.SetTrigger(triggerName);
    }

    /// <summary>
    /// Makes me touchable, enabling the BoxCollider component if it is not active
    /// </summary>
    public void MakeMeTouchable() {
        // Only this object's layer changes, not its children's, unlike MakeMeFlyable.
        gameObject.layer = LayerMask.NameToLayer("Touchable");
        if (!myBoxCollider.isActiveAndEnabled) {
            myBoxCollider.enabled = true;
        }
    }

    public void MakeMeNotTouchable() {
        gameObject.layer = LayerMask.NameToLayer("NotTouchable");
    }

    public void MakeMeFlyable() {
        gameObject.SetLayerRecursive(LayerMask.NameToLayer("FlyingObject"));
    }

    public void MakeMeNOTFlyable() {
        gameObject.SetLayerRecursive(LayerMask.NameToLayer("Touchable"));
    }

    void OnDespawned() {
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;
        name = initialGOName;
        UnsubscribeFromTouchEvents();
        // DOComplete jumps running tweens to their end before the instance returns to the pool, so
        // no move keeps running on a reused piece.
        this.transform.DOComplete();
    }

    #endregion

    #region Animation
    /// <summary>
    /// Reset nume animator. First grabs corpoNume animator then resets
    /// </summary>
    void resetNumeAnimation() {
        grabCorpoNumeAnimator();
        animatorCorpoNume.SetTrigger("Idle");

    }

    void grabCorpoNumeAnimator() {
        animatorCorpoNume = GetComponentInChildren<ExpressionNumeManagerView>().GetComponent<Animator>();
    }

    #endregion Animation
    #endregion Special Functions
    protected override void OnDestroy() {
        base.OnDestroy();
        // The spawn counter is static and shared by all pieces. It is reset once per destroyed
        // instance, so after a scene unload numbering restarts from zero.
        if (!staticAnnulled) {
            numesSpawnedCounter = 0;
            staticAnnulled = true;
        }
    }
    bool staticAnnulled;
}
