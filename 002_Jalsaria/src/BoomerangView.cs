/*
 * Animates the boomerang tool: once it has landed on the thrower's box, it winds up in the thrower
 * nume's hand, flies over the boxes to empty and knocks their numes off the board.
 * boomerangEraseNumes stores the thrower nume, side, box, target box GameObjects and their numes
 * in fields, disables the master animator, reports the animation start to Waller, then calls
 * startAnimations. That method builds one SuperInvoke sequence from the wind-up steps, then the
 * flight steps, then destroyMT, which destroys the tool and reports the animation end. The
 * sequence builders read the fields set by boomerangEraseNumes, so they must run after it.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class BoomerangView : View {
    #region constants

    /// <summary>
    /// Uniform scale that OnSpawned restores on every spawn.
    /// </summary>
    private const float mtScale = 1f;

    #endregion

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    #region inspector fields

    public ParticleSystem numePuffParticle;

    #endregion

    #region private fields

    internal CommonMTBehavior commonMtBehavior;

    #region path offsets

    /// <summary>
    /// Offsets from the thrower nume's position where the tool starts; the sign of x picks the
    /// hand.
    /// </summary>
    private readonly Vector3 offsetBoomerangInNumeLeftHand = new Vector3(-10, -4);
    private readonly Vector3 offsetBoomerangInNumeRightHand = new Vector3(10, -4);

    #endregion

    #region path helpers fields

    /// <summary>
    /// Set by boomerangEraseNumes and read later by the sequence builders and their lambdas.
    /// </summary>
    private IDSides mySide;
    private IDBoxes myBox;
    private FullNumeView numeThatThrowTheBoomerang;

    /// <summary>
    /// Target boxes in the order GetMultiplierBoxGo returns them; index 1 is the first box the
    /// flight reaches and index 0 the last.
    /// </summary>
    private GameObject[] boxesToEmptyGOs;
    /// <summary>
    /// Parallel to boxesToEmptyGOs: index i holds the nume found under box i.
    /// </summary>
    private FullNumeView[] numesToDeleteViews;
    /// <summary>
    /// Length in seconds of one flight leg between boxes; the single-box loop takes twice this.
    /// </summary>
    public float ninjaMovementDuration = 0.2F;

    #endregion

    #endregion

    #region interface

    /// <summary>
    /// Tags the shared behaviour with this tool's id.
    /// </summary>
    public void init() {
        commonMtBehavior.IdMagicTool = IDMagicTools.BOOMERANG;
    }

    #endregion

    #region monobehaviour functions

    /// <summary>
    /// Caches the CommonMTBehavior on the same GameObject, which every other method here uses.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        commonMtBehavior = GetComponent<CommonMTBehavior>();
    }

    /// <summary>
    /// DOComplete finishes any tweens still on the transform so they don't change it after the
    /// scale is reset; the animator disabled during use is re-enabled.
    /// </summary>
    private void OnSpawned() {
        transform.DOComplete();
        transform.localScale = new Vector3(mtScale, mtScale);
        commonMtBehavior.enableMasterAnimator();
    }


    #endregion

    internal void boomerangEraseNumes(
        List<IDBoxes> boxesToEmpty,
        IDSides idSideOfUse,
        IDBoxes idBoxOfUse
    ) {
        // The thrower is the nume in the box the tool last collided with.
        numeThatThrowTheBoomerang = commonMtBehavior.GetFullNumeViewOfNumeLastBoxCollided();
        mySide = idSideOfUse;
        myBox = idBoxOfUse;

        // numesToDeleteViews is filled from this same array, so both arrays share indices and
        // length.
        boxesToEmptyGOs = GPElementGOsFinder.GetMultiplierBoxGo(boxesToEmpty);
        numesToDeleteViews = new FullNumeView[boxesToEmptyGOs.Length];

        for (var i = 0; i < boxesToEmptyGOs.Length; i++) {
            numesToDeleteViews[i] = boxesToEmptyGOs[i].GetComponentInChildren<FullNumeView>();
        }

        // Disabled before the tweens drive the transform; OnSpawned turns it back on.
        commonMtBehavior.disableMasterAnimator();
        // Paired with AnimationEnded in destroyMT, the last step of the sequence.
        Waller.AnimationStarted(IDAnimations.MT7_BOOMERANG_USE);

        startAnimations();
    }


    #region animation

    /// <summary>
    /// Step order matters: the wind-up is added first, then the flight, and destroyMT last so the
    /// tool is removed only after every flight step.
    /// </summary>
    private void startAnimations() {
        ISuperInvokeSequence sequence = SuperInvoke.CreateSequence();
        setMTNearThrowerNumeHand(sequence);

        calculatePath(sequence);

        sequence.AddMethod(destroyMT);

        sequence.Run();
    }

    /// <summary>
    /// Chooses the hand from side and box. UP with BOX1 uses the right hand and UP with BOX3 the
    /// left; UP with BOX2 picks either at random. LEFT uses the left hand and RIGHT the right. Each
    /// hand comes with matching tilts: +5/+10 degrees for the left hand and -5/-10 for the right.
    /// Any other combination leaves all three vectors at zero.
    /// </summary>
    private void setMTNearThrowerNumeHand(ISuperInvokeSequence sequence) {
        Vector3 offsetStartPosition = new Vector3(), offsetRotation = new Vector3();
        var numeBounceLoadingRotation = new Vector3(0, 0, 0);
        switch (mySide) {
            case IDSides.UP:
                switch (myBox) {
                    case IDBoxes.BOX1:
                        offsetStartPosition = offsetBoomerangInNumeRightHand;
                        offsetRotation = new Vector3(0, 0, -5);
                        numeBounceLoadingRotation = new Vector3(0, 0, -10);
                        break;
                    case IDBoxes.BOX2:
                        // The integer overload excludes the upper bound, so this yields 1 or 2.
                        var index = Random.Range(1, 3);
                        switch (index) {
                            case 1:
                                offsetStartPosition = offsetBoomerangInNumeLeftHand;
                                offsetRotation = new Vector3(0, 0, 5);
                                numeBounceLoadingRotation = new Vector3(0, 0, 10);
                                break;
                            case 2:
                                offsetStartPosition = offsetBoomerangInNumeRightHand;
                                offsetRotation = new Vector3(0, 0, -5);
                                numeBounceLoadingRotation = new Vector3(0, 0, -10);
                                break;
                        }

                        break;
                    case IDBoxes.BOX3:
                        offsetStartPosition = offsetBoomerangInNumeLeftHand;
                        offsetRotation = new Vector3(0, 0, 5);
                        numeBounceLoadingRotation = new Vector3(0, 0, 10);
                        break;
                }

                break;
            case IDSides.LEFT:
                offsetStartPosition = offsetBoomerangInNumeLeftHand;
                offsetRotation = new Vector3(0, 0, 5);
                numeBounceLoadingRotation = new Vector3(0, 0, 10);
                break;
            case IDSides.RIGHT:
                offsetStartPosition = offsetBoomerangInNumeRightHand;
                offsetRotation = new Vector3(0, 0, -5);
                numeBounceLoadingRotation = new Vector3(0, 0, -10);
                break;
        }

        // The wind-up direction points from the thrower toward the board centre when only one box
        // is emptied, and otherwise toward boxesToEmptyGOs[1], the first box the flight visits.
        var numBoxesExploded = boxesToEmptyGOs.Length;
        var bounceLoading = new Vector3(0, 0);
        var bounce = new Vector3(0, 0);
        if (numBoxesExploded == 1) {
            //se sono scoppiati solo la sua casella bersaglio
            bounceLoading = GPElementGOsFinder.GetGPElement(GameplayElement.BOARD).transform.position
                            - numeThatThrowTheBoomerang.transform.position;
        } else {
            bounceLoading = boxesToEmptyGOs[1].transform.position - numeThatThrowTheBoomerang.transform.position;
        }

        // bounce copies the normalised vector before scaling, because Vector3 is a struct. For a
        // direction of (6,8) the unit vector is (0.6,0.8), so bounceLoading becomes (1.8,2.4) and
        // bounce becomes (3,4).
        bounceLoading.Normalize();
        bounce = bounceLoading;
        bounceLoading.Scale(new Vector3(3, 3));
        bounce.Scale(new Vector3(5, 5));

        // Turns the hand offset into a world position next to the thrower.
        offsetStartPosition += numeThatThrowTheBoomerang.transform.position;

        // The tool moves to the hand, tilts and pulls back by bounceLoading while the nume leans
        // back by the same amount and tilts. After a 0.15 s step the nume jolts forward by bounce,
        // straightens, and 0.1 s later eases back to its local origin over 0.5 s.
        sequence
            .AddMethod(() => { transform.DOMove(offsetStartPosition, .2f); })
            .AddMethod(() => { transform.DORotate(offsetRotation, .2f); })
            .AddMethod(() => { transform.DOMove(offsetStartPosition - bounceLoading, .2f); })
            .AddMethod(() => {
                numeThatThrowTheBoomerang.transform.DOLocalMove(bounceLoading * -1, .2f);
            })
            .AddMethod(() => {
                numeThatThrowTheBoomerang.transform.DOLocalRotate(numeBounceLoadingRotation, .2f);
            })
            .AddMethod(
                () => { numeThatThrowTheBoomerang.transform.DOLocalMove(bounce, .15f); },
                .15F
            )
            .AddMethod(() => { numeThatThrowTheBoomerang.transform.DOLocalRotate(Vector3.zero, .15f); })
            .AddMethod(() => {
                SuperInvoke.Run(
                    () => { numeThatThrowTheBoomerang.transform.DOLocalMove(Vector3.zero, .5f); },
                    .1f
                );
            });
    }

    /// <summary>
    /// With one box the tool loops around the thrower and hits it. With more boxes it flies from
    /// box to box, knocking out each nume.
    /// </summary>
    private void calculatePath(ISuperInvokeSequence sequence) {
        var numBoxesExploded = boxesToEmptyGOs.Length;

        if (numBoxesExploded == 1) {
            commonMtBehavior.disableMasterAnimator();
            // Three path points, given relative to the thrower and shifted to world space below.
            // The CatmullRom path runs out on one side and returns to just beside the thrower.
            var pathForAutoHit = new Vector3[3];
            switch (mySide) {
                case IDSides.UP:
                    pathForAutoHit[0] = new Vector3(-7, 18);
                    pathForAutoHit[1] = new Vector3(7, 18);
                    pathForAutoHit[2] = new Vector3(0, -4);
                    break;
                case IDSides.LEFT:
                    pathForAutoHit[0] = new Vector3(-18, 7);
                    pathForAutoHit[1] = new Vector3(-18, -7);
                    pathForAutoHit[2] = new Vector3(-4, 0);
                    break;
                case IDSides.RIGHT:
                    pathForAutoHit[0] = new Vector3(18, 7);
                    pathForAutoHit[1] = new Vector3(18, -7);
                    pathForAutoHit[2] = new Vector3(-4, 0);
                    break;
            }

            for (var i = 0; i < pathForAutoHit.Length; i++) {
                pathForAutoHit[i] += numeThatThrowTheBoomerang.transform.position;
            }

            // Random.Range(0, 2) gives 0 or 1, so the spin direction is a coin toss.
            var rotation = new Vector3(0, 0, Random.Range(0, 2) == 0 ? -720 : 720);

            sequence
                .AddMethod(() => { transform.DOScale(1f, .1f); })
                .AddMethod(() => {
                    transform.DOPath(
                        pathForAutoHit, ninjaMovementDuration * 2,
                        PathType.CatmullRom, PathMode.Full3D
                    );
                })
                .AddMethod(() => {
                    transform.DOLocalRotate(
                        rotation, ninjaMovementDuration * 2,
                        RotateMode.FastBeyond360
                    );
                })
                .AddMethod(() => { numePuffParticle.Play(); }, ninjaMovementDuration - .05F)
                .AddMethod(() => { PlaySoundFxDddSignal.Dispatch("BoomerangStomp"); })
                .AddMethod(() => { pushOutFromBoard(numeThatThrowTheBoomerang.transform); })
                .AddMethod(() => {
                    // The thrower is pushed out first and destroyed 0.3 s later, after the push
                    // has started moving it.
                    SuperInvoke.Run(
                        () => { numeThatThrowTheBoomerang.destroyTheNumeGO(true); }
                        , .3f
                    );
                });
        } else {
            // One spin direction is shared by every leg of the multi-box flight.
            var rotation = new Vector3(0, 0, Random.Range(0, 2) == 0 ? -1440 : 1440);
            for (var i = 0; i < numBoxesExploded; i++) {
                // Visits boxes 1, 2, …, n-1 and then 0. With three boxes the legs go to boxes 1, 2
                // and 0.
                var shiftedI = (i + 1) % boxesToEmptyGOs.Length;
                var way = boxesToEmptyGOs[shiftedI].transform.position;

                var easingFunction = Ease.Linear;
                // The first leg accelerates (InCirc), the last decelerates (OutCirc) and the
                // middle legs are linear. With two boxes, leg 0 is InCirc and leg 1 is OutCirc.
                if (i == 0) {
                    easingFunction = Ease.InCirc;
                } else if (i == numBoxesExploded - 1) {
                    easingFunction = Ease.OutCirc;
                }

                // way, easingFunction and shiftedI are declared inside the loop body, so each
                // lambda captures the values of its own leg.
                sequence
                    .AddMethod(() => {
                        transform.DOMove(way, ninjaMovementDuration)
                            .SetEase(easingFunction);
                    })
                    .AddMethod(() => {
                        transform.DOLocalRotate(rotation, ninjaMovementDuration, RotateMode.FastBeyond360)
                            .SetEase(easingFunction);
                    })
                    .AddMethod(() => { numePuffParticle.Play(); }, ninjaMovementDuration - .05F)
                    .AddMethod(() => { PlaySoundFxDddSignal.Dispatch("BoomerangStomp"); })
                    .AddMethod(() => { pushOutFromBoard(numesToDeleteViews[shiftedI].transform); }, .05F)
                    .AddMethod(() => {
                        SuperInvoke.Run(
                            () => { numesToDeleteViews[shiftedI].destroyTheNumeGO(true); }
                            , .3f
                        );
                    });
            }
        }
    }

    #endregion

    #region private functions

    /// <summary>
    /// Sends a nume 17 units away from the board centre, using its local position as the target,
    /// and spins it 1440 degrees either way over 6 s. For a nume straight left of the centre, the
    /// direction (1,0) scales to (17,0), giving a local target of (-17,0).
    /// </summary>
    private void pushOutFromBoard(Transform numeToPushOut) {
        var directionOfRotation = Random.Range(0, 2) == 0 ? -1440 : 1440;

        var direction =
            GPElementGOsFinder.GetGPElement(GameplayElement.BOARD).transform.position - numeToPushOut.position;

        direction.Normalize();
        direction.Scale(new Vector3(17, 17));
        numeToPushOut.DOLocalMove(direction * -1, .5f);
        numeToPushOut.DOLocalRotate(new Vector3(0, 0, directionOfRotation), 6, RotateMode.FastBeyond360);
    }

    #endregion

    /// <summary>
    /// Last step of the sequence; ends the Waller animation that boomerangEraseNumes started.
    /// </summary>
    public void destroyMT() {
        commonMtBehavior.DestroyTheMt();
        Waller.AnimationEnded(IDAnimations.MT7_BOOMERANG_USE);
    }
}
