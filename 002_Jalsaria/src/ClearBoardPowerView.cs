/*
 * Plays the clear-board explosion. It gathers the number view on each board box and runs a timed
 * sequence: board shake, number shake, particles and sound, then the numbers are raised to a top
 * sorting layer, thrown outward and spun, and finally returned to their layer and destroyed. The
 * sequence is wrapped in Waller.AnimationStarted and AnimationEnded for the explosion id, which
 * the clear-board command waits on.
 */
using System;
using UnityEngine;
using DG.Tweening;
using ObreMex.SuperInvoke;
using Random = UnityEngine.Random;

public class ClearBoardPowerView : strange.extensions.mediation.impl.View
{
    [Inject] public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }
    
    public ParticleSystem boardExplosionParticle;
    
    private Transform boardPH;
    /// <summary>
    /// Filled once by Init; boxes created after Init are not included.
    /// </summary>
    private GameObject[] boxesOnBoard;
    /// <summary>
    /// Holds one slot per box and is rebuilt on each explosion. A slot is null when its box has no
    /// FullNumeView child, and every later step skips those slots.
    /// </summary>
    private FullNumeView[] numesToDestroy;

    /// <summary>
    /// The lower bounds of the inspector ranges keep the delays below positive. For example, the
    /// minimum shake durations give 0.5 - 0.4 = 0.1 and 0.3 - 0.2 = 0.1 seconds.
    /// </summary>
    [Range(0.5f, 2f)] public float boardShakeDuration = 0.8f;
    [Range(1f, 10f)] public float boardShakeStrength = 2f;
    [Range(5, 30)] public int boardShakeVibratio = 10;
    [Range(0, 180)] public int boardShakeRandomness = 30;
    [Range(0.5f, 2f)] public float boardExplosionStartDelay = 1f;
    
    [Range(0.3f, 2f)] public float numeShakeDuration = 0.4f;
    [Range(1f, 10f)] public float numeShakeStrength = 5f;
    [Range(5, 30)] public int numeShakeVibratio = 25;
    [Range(0, 180)] public int numeShakeRandomness = 30;

    public void Init()
    {
        boxesOnBoard = GPElementGOsFinder.GetAllBoxGOsInScene();
        // Depends on a GameObject named BOARD_PH in the scene; if it is absent, Find returns null
        // and reading .transform throws.
        boardPH = GameObject.Find("BOARD_PH").transform;
    }

    public void destroyAllNumesVisuallyInTheBoard()
    {
        numesToDestroy = null;
        numesToDestroy = new FullNumeView[boxesOnBoard.Length];

        for (int i = 0; i < boxesOnBoard.Length; i++)
        {
            // GetComponentInChildren also checks the box itself and returns null when nothing is
            // found, which produces the null slots.
            numesToDestroy[i] = boxesOnBoard[i].GetComponentInChildren<FullNumeView>();
        }

        startAnimations();
    }

    private void startAnimations()
    {
        SuperInvoke.CreateSequence()
            .AddMethod(() => { Waller.AnimationStarted(IDAnimations.A5_2_CLEAR_BOARD_EXPLOSION_ANIM); })
            .AddMethod(() =>
            {
                boardPH.DOShakePosition(boardShakeDuration, boardShakeStrength, boardShakeVibratio,
                    boardShakeRandomness, true);
            })
            .AddDelay(boardShakeDuration - 0.4f)
            .AddMethod(shakeNumes)
            .AddDelay(numeShakeDuration - 0.2f)
            .AddMethod(() => { boardExplosionParticle.Play(true); })
            .AddMethod(() =>
            {
                PlaySoundFxDddSignal.Dispatch("ClearBoardExplosion");
            })
            .AddMethod(moveNumesAboveUI)
            .AddMethod(throwNumesOut, 0.2f)
            .AddDelay(0.7f)
            .AddMethod(resetNumeSL)
            .AddMethod(destroyNumes)
            .AddMethod(() => { Waller.AnimationEnded(IDAnimations.A5_2_CLEAR_BOARD_EXPLOSION_ANIM); })
            .Run();
    }

    private void shakeNumes()
    {
        foreach (FullNumeView numeView in numesToDestroy)
        {
            if (numeView != null)
            {
                numeView.transform.
                    DOShakePosition(numeShakeDuration, numeShakeStrength, numeShakeVibratio, numeShakeRandomness, true);
            }
        }
    }

    private void moveNumesAboveUI()
    {
        foreach (FullNumeView numeView in numesToDestroy)
        {
            if (numeView != null)
            {
                // The numbers are moved to the "Dragging Element" sorting layer so they draw above
                // the UI while flying off; resetNumeSL sets them back to "Numes".
                numeView.changeThisNumeSL("Dragging Element");
            }
        }
    }

    private void throwNumesOut()
    {
        foreach (FullNumeView numeView in numesToDestroy)
        {
            if (numeView != null)
            {

                // Direction from the number to the board centre, in world space.
                Vector3 diff = GPElementGOsFinder.GetGPElement(GameplayElement.BOARD).transform.position
                                - numeView.transform.position;
                diff.Normalize();
                // The Vector3 built from two values has z = 0, so z is zeroed and x and y are
                // scaled to 120. For example, a number at (3,4) with the board at the origin gives
                // diff (-3,-4), normalised to (-0.6,-0.8) and scaled to (-72,-96,0).
                diff.Scale(new Vector3(120f, 120f));
                // Moves the local position to -diff, which is (72,96,0) in that example: 120 units
                // along the direction away from the board.
                numeView.transform.DOLocalMove(-diff, 1.5f);

                // Random.Range with int arguments excludes the maximum, so it returns 0 or 1 and
                // picks each spin direction half the time. 2880 degrees is eight full turns.
                Vector3 randomRotations = new Vector3(0, 0, Random.Range(0, 2) == 0 ? -2880f : 2880f);
                // FastBeyond360 lets the rotation pass 360 degrees, so all eight turns play out
                // over 6 seconds.
                numeView.transform.DOLocalRotate(randomRotations, 6f, RotateMode.FastBeyond360);
            }
        }
    }

    private void resetNumeSL()
    {
        foreach (FullNumeView numeView in numesToDestroy)
        {
            if (numeView != null)
            {
                numeView.changeThisNumeSL("Numes");
            }
        }
    }

    private void destroyNumes()
    {
        foreach (FullNumeView numeView in numesToDestroy)
        {
            if (numeView != null)
            {
                numeView.DOComplete();
                numeView.destroyTheNumeGO(false, 1f);
            }
        }
    }
}
