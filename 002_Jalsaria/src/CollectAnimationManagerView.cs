/*
 * Plays the collect effect for a list of boxes. Each box announces itself with
 * SingleBoxCollectAnimationStartDDDSignal and, after TimeBetweenSingleNume, spawns one pooled
 * container per collected unit, spaced by NumeSpawnRate. Each container starts at its box, pops to
 * a random point near it, waits WaitBeforeStartFlyng, then flies a wave path to the target view of
 * its color. On arrival the base counter drops, the container goes back to the pool and that
 * color's target decrements. Initialize must run first, since it builds the color-to-target map
 * that all later lookups use.
 */
using System.Collections.Generic;
using ObreMex.SuperInvoke;
using UnityEngine;
using ObreMex.Utils.Lerping;
using DG.Tweening;

public class CollectAnimationManagerView : BaseCollectionLikeAnimationView {

    /// <summary>
    /// Offsets added to a box position give the two corners of the random pop area; a box at (0,0)
    /// yields corners (10,15) and (-10,-15).
    /// </summary>
    const float SpawnEdgeX1 = 10;
    const float SpawnEdgeY1 = 15;
    const float SpawnEdgeX2 = -10;
    const float SpawnEdgeY2 = -15;
    /// <summary>
    /// Base sorting order; each container takes the next two values (sprite, then digit), so later
    /// containers draw above earlier ones.
    /// </summary>
    const int FIRST_NUMBER_ORDER_LAYER = 11;

    Dictionary<GameColors, SingleColorCollectTargetView> singleColorsToCollect;

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    [Inject]
    public SingleBoxCollectAnimationStartDDDSignal singleBoxCollectAnimationStartDddSignal { get; set; }

    // Private
    int numeNumberOrderLayer = FIRST_NUMBER_ORDER_LAYER;

    // PUBLIC

    public float MaxScaleInPopStart = 1.8f;
    public float MaxScaleInPopFinal = 1.5f;
    public float PopDurationToStart = 0.3f;
    public float PopDurationToFinal = 0.1f;
    public float NumeSpawnRate = 0.2f;
    public float TimeBetweenSingleNume = 0.2f;
    public float MoveTiming = 0.65f;
    public DG.Tweening.Ease MoveEasing = DG.Tweening.Ease.OutExpo;
    public float WaitBeforeStartFlyng = 0.3f;

    /// <summary>
    /// The mediator calls this on registration, but it does nothing; the map is built in
    /// Initialize.
    /// </summary>
    public void Init() {

    }

    public override void Initialize() {
        base.Initialize();
        animationId = IDAnimations.A2_COLLECT_EFFECT_ANIM;
        // Targets are the SingleColorCollectTargetView children of the object tagged
        // "TargetBlock_PH"; two targets of the same color would make Add throw.
        var singleBoxesToCollectArray = GameObject.FindWithTag("TargetBlock_PH").GetComponentsInChildren<SingleColorCollectTargetView>();
        singleColorsToCollect = new Dictionary<GameColors, SingleColorCollectTargetView>();
        foreach (var singleCollectTarget in singleBoxesToCollectArray) {
            singleColorsToCollect.Add(singleCollectTarget.GetCollectionColor(), singleCollectTarget);
        }
    }

    /// <summary>
    /// L'animazione generale parte di default ogni volta, le singole re-animazioni non partono se ce n'è una già in corso, ma accodano il numero del solo box in corso
    /// </summary>
    public void ExecuteCollectAnimation(List<CollectionInfo> collectionInfo) {
        // Only a batch arriving while nothing is flying shakes the targets; batches that overlap a
        // running animation skip this notice.
        if (CheckIfCollectionLikeAnimationStarted()) {
            AdviseFaccinaTargetOfAnimationStarted(collectionInfo);
        }
        // Each box adds three steps in order: dispatch its start signal, wait
        // TimeBetweenSingleNume, then launch its containers.
        ISuperInvokeSequence sequence = SuperInvoke.CreateSequence();
        for (int i = 0; i < collectionInfo.Count; i++) {
            CollectionInfo singleBoxInfo = collectionInfo[i];
            sequence.AddMethod(() => {
                CollectionInfo locSingleBoxInfo = singleBoxInfo;
                singleBoxCollectAnimationStartDddSignal.Dispatch(locSingleBoxInfo.Quantity, locSingleBoxInfo.NumeColor, locSingleBoxInfo.IdBox, locSingleBoxInfo.MultiplierStateBeforeTrip);
            }
            , 0);
            sequence.AddDelay(TimeBetweenSingleNume);
            sequence.AddMethod(() => {
                ExecuteSingleBoxAnimation(singleBoxInfo);
            }
            , 0);
        }
        sequence.Run();
    }

    void ExecuteSingleBoxAnimation(CollectionInfo boxCollectionInfo) {
        // The box's whole quantity is added before any spawn, so the counter covers every
        // container of this box from the start.
        AddNumesInTravel(boxCollectionInfo.Quantity);
        ISuperInvokeSequence singleBallon = SuperInvoke.CreateSequence();
        Vector3 boxPosition = GetStartPositionFromIdBox(boxCollectionInfo.IdBox);
        Rettangolo SpawnArea = GetSpawnArea(boxPosition);

        // dati per animazioni specifiche
        GameColors color = boxCollectionInfo.NumeColor;
        int numeNumber = boxCollectionInfo.NumeNumber;
        // One completion object is shared by all containers of this box and carries only the
        // color.
        OnCollectAnimationCompleteTO onCompleteInfo = new OnCollectAnimationCompleteTO(color);

        for (int i = 0; i < boxCollectionInfo.Quantity; i++) {
            // Pop points are drawn here, one random point inside the area per container.
            Vector3 popPosition = ResolutionUtilsStatic.toScreenPointPosition(SpawnArea.getInternalRandomPoint());
            // The first container is queued with delay argument 0 and the rest with NumeSpawnRate,
            // spacing out the spawns.
            if (i == 0) {
                singleBallon.AddMethod(() => {
                    CreateCollectionContainerAndStartAnim(color, numeNumber, boxPosition, popPosition, onCompleteInfo);
                }
                , 0);
            }
            else {
                singleBallon.AddMethod(() => {
                    CreateCollectionContainerAndStartAnim(color, numeNumber, boxPosition, popPosition, onCompleteInfo);
                }
                , NumeSpawnRate);
            }
        }
        singleBallon.Run();
    }

    void CreateCollectionContainerAndStartAnim(GameColors color, int number, Vector3 boxPosition, Vector3 popPosition, OnCollectAnimationCompleteTO onCompleteInfoTo) {
        ISuperInvokeSequence seq = SuperInvoke.CreateSequence();
        Vector3 destinationPathPosition = GetDestinationPosition(color);
        Vector3[] curve = ObreMex.Utils.Lerping.PathCreator.WavePathRegular(popPosition, destinationPathPosition, 1, OscillationType.FASE_INIZIALE_CONCORDE, 20, false);

        Transform numeContainer = CreateContainer().transform;
        // Starting at zero scale lets the pop tween grow the container from nothing.
        numeContainer.localScale = Vector3.zero;
        ICollectAnimationContainer iContainer = numeContainer.GetComponent<ICollectAnimationContainer>();
        iContainer.Initialize(color, boxPosition, curve);
        // Double pre-increment: with the counter at 11, the sprite gets 12 and the digit 13, and
        // the next container gets 14 and 15.
        iContainer.SetSpriteColor(numeNumberOrderLayer+=1);
        // Binds the two-argument overload below, which in turn calls the base OnPathCompleted.
        iContainer.SetOnCompleteCallback(OnPathCompleted, onCompleteInfoTo);
        iContainer.SetNumber(number, numeNumberOrderLayer+=1);

        seq.AddMethod(() => {
            PlaySoundFxDddSignal.Dispatch("NumeRaccoltaPopping");
            }
            , 0);
        seq.AddMethod(() => {
            // The move to the pop point lasts both pop phases together, 0.3 + 0.1 = 0.4 s with the
            // defaults.
            numeContainer.DOMove(popPosition, PopDurationToStart + PopDurationToFinal, false).SetEase(MoveEasing);
            }
            , 0);
        seq.AddMethod(() => {
            // Overshoots to MaxScaleInPopStart, then settles to MaxScaleInPopFinal when the first
            // scale ends.
            numeContainer.DOScale(new Vector3(MaxScaleInPopStart, MaxScaleInPopStart), PopDurationToStart).OnComplete(() => {
                numeContainer.DOScale(new Vector3(MaxScaleInPopFinal, MaxScaleInPopFinal), PopDurationToFinal); });
            }
            , 0);
        // The flight along the path starts only after this wait.
        seq.AddDelay(WaitBeforeStartFlyng);
        seq.AddMethod(iContainer.StartAnimation,0);
        seq.Run();

    }

    Vector3 GetStartPositionFromIdBox(IDBoxes idBox) {
        return (GPElementGOsFinder.GetSingleBoxGo(idBox)).transform.position;
    }

    Vector3 GetDestinationPosition(GameColors color) {
        // A color with no target view in the map makes this lookup throw.
        return singleColorsToCollect[color].transform.position;
    }

    void OnPathCompleted(GameObject targetContainer, object color) {
        // The base counter is updated first, so for the last container the end signal goes out
        // before the pool and target updates.
        OnPathCompleted();
        DestroyContainer(targetContainer);
        // The parameter named color is the OnCollectAnimationCompleteTO given to
        // SetOnCompleteCallback.
        OnCollectAnimationCompleteTO onCompleteInfo = (OnCollectAnimationCompleteTO)color;
        singleColorsToCollect[onCompleteInfo.numeColor].DecreaseQuantity();
    }

    void AdviseFaccinaTargetOfAnimationStarted(List<CollectionInfo> collectionInfo) {
        foreach (CollectionInfo ci in collectionInfo) {
            // Boxes that share a color shake that color's target once per box.
            singleColorsToCollect[ci.NumeColor].CollectAnimationStarted();
        }
    }

    /// <summary>
    /// Crea un rettangolo nelle vicinanze della posizione passata
    /// </summary>
    Rettangolo GetSpawnArea(Vector3 position) {
        // Corners are offset in world units, then converted with toScreenPercentagePosition before
        // the rectangle is built.
        Vector3 point1 = new Vector3(position.x + SpawnEdgeX1, position.y + SpawnEdgeY1);
        Vector3 point2 = new Vector3(position.x + SpawnEdgeX2, position.y + SpawnEdgeY2);
        return new Rettangolo(ResolutionUtilsStatic.toScreenPercentagePosition(point1), ResolutionUtilsStatic.toScreenPercentagePosition(point2));
    }
}
