/*
 * Spawns and animates the combo containers for the final combos. For a nume in the gate or on a
 * board box, doAnimationOperations reads the nume's model, or generates one if none is present,
 * and spawns a colour-matched container that shows its number. It then destroys the original, adds
 * points, and flies the container along a wave path to a random screen point. For an MT in the
 * gate, the MT is moved into a shaking container and destroyed after 1.5 s. Each container is
 * despawned 4.5 s after it spawns. Init must run first, because it caches the spawner and the gate
 * transform.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Lerping;
using strange.extensions.mediation.impl;
using UnityEngine;

public class FC_View : View
{
    private const float BLUE_NOT_TOUCH_ALPHA_END_VALUE = .8f;

    public Transform Board;

    [Inject]
    public INumeGenerator numeGenerator { get; set; }

    private FC_ComboContainersSpawner comboContainersSpawner;


    private List<Transform> spawnedContainers;

    [Inject]
    public FC_NumeGeneratedDCDSignal numeGeneratedDcdSignal { get; set; }

    [Inject]
    public AddPointsToScoreCounterSignal addPointsToScoreCounterSignal { get; set; }

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }

    private Transform gateTransform;

    /// <summary>
    /// Points for each nume; calculateScoreForThisNume returns this value unchanged, so every nume
    /// adds 500.
    /// </summary>
    private int basePointsCounter = 500;
    private Vector2 randomEndPoint;

    /// <summary>
    /// Rectangle with corners (0.2, 0.5) and (0.8, 0.85); a random point inside it is converted by
    /// ResolutionUtilsStatic into the end point of a flight.
    /// </summary>
    private readonly Rettangolo rectFwEndPoints = new Rettangolo(new Vector3(.2f, .5f), new Vector3(.8f, .85f));

    public void Init()
    {
        comboContainersSpawner = GetComponent<FC_ComboContainersSpawner>();
        gateTransform = GPElementGOsFinder.GetGPElement(GameplayElement.MINI_NUMBER_GATE).transform;
    }

    public void AnimateNumeInGate()
    {
        doAnimationOperations(gateTransform);
    }

    public void AnimateMTinGate()
    {
        // The container is spawned under this view, and the MT is then moved into its mbPH
        // placeholder on the UI sorting layer, so it shakes with the container.
        FC_ComboView comboContainer = comboContainersSpawner
            .SpawnComboNumeContainer(FC_NamesBijector.getMtComboContainer(), gateTransform.position, Quaternion.identity, transform)
            .GetComponent<FC_ComboView>();
        CommonMTBehavior commonMtBehavior = gateTransform.GetComponentInChildren<CommonMTBehavior>();
        commonMtBehavior.disableBackgroundParticle();
        commonMtBehavior.ChangeSortingLayer("UI");
        commonMtBehavior.transform.SetParent(comboContainer.mbPH);
        comboContainer.transform.position = gateTransform.position;
        comboContainer.transform.DOShakePosition(1.5f, 1,10,90,false,true);

        playSoundFxDddSignal.Dispatch("ExplosionMTInGate");
        
        // The MT is destroyed after 1.5 s, the same length as the shake, while the container stays
        // until its despawn at 4.5 s.
        SuperInvoke.Run(() =>
        {
            commonMtBehavior.DestroyTheMt();
        }, 1.5f);

        SuperInvoke.Run(() => { despawnContainer(comboContainer.transform); }, 4.5f);
    }

    public void AnimateNumeOnBoard(IDBoxes boxToAnimate)
    {
        Transform animatedBoxTr = GPElementGOsFinder.GetSingleBoxGo(boxToAnimate).transform;
        doAnimationOperations(animatedBoxTr);
    }

    /// <summary>
    /// The gate and board boxes share this method; the parent transform gives both the nume to read
    /// and the spawn position.
    /// </summary>
    private void doAnimationOperations( Transform parentToSpawn)
    {
        FullNumeView fullNumeView = parentToSpawn.GetComponentInChildren<FullNumeView>();
        NumeModel numeModel = null;
        if (fullNumeView != null)
        {
            numeModel = fullNumeView.NumeModel;
        }
        else
        {
            // When no nume is under the parent, a newly generated model supplies the colour and
            // number that are shown.
            numeModel=numeGenerator.GenerateNextNumeButDontTellTheWorld();
        }
        FC_ComboView comboContainer = comboContainersSpawner
            .SpawnComboNumeContainer(FC_NamesBijector.getRightComboContainer(numeModel.Color), parentToSpawn.position, 
                Quaternion.identity, transform)
            .GetComponent<FC_ComboView>();
        
        // Dispatched in both branches, once for each container spawned.
        numeGeneratedDcdSignal.Dispatch();
        comboContainer.setNumberInNume(numeModel.Number);

        if (fullNumeView != null)
        {
           // The original nume is destroyed only after its model has been read and the container
           // shows its number.
           fullNumeView.destroyTheNumeGO(false);
        }

        increaseScoreForThisNume(calculateScoreForThisNume());

        randomEndPoint = generateRandomEndPoint();

        // Three constant oscillations, displacement 2, start-circle radius 3.5 and a one-second
        // flight; the board punch starts together with the path tween.
        shootComboNume(comboContainer.transform, parentToSpawn.position, randomEndPoint, 3, OscillationType.COSTANT, 2f, 3.5f, 1f);
        
        SuperInvoke.Run(() => { despawnContainer(comboContainer.transform); }, 4.5f);
    }

    private void shootComboNume(Transform comboContainer, Vector2 startPos, Vector2 endPos, int numberOfOscillation,
        OscillationType oscType, float displacement, float radius, float duration)
    {
        Vector3[] path = PathCreator.WavePathWithSymmetricCircleStart(startPos, endPos, numberOfOscillation, oscType,
            displacement, true, radius);
        DoBoardPunch();
        comboContainer.DOPath(path, duration, PathType.CatmullRom);
    }

    private void DoBoardPunch()
    {
        // DOComplete finishes any running board tween first, so overlapping punches do not stack
        // their scale changes.
        Board.DOComplete();
        Board.DOPunchScale(new Vector3(-.1f, -.1f), .2f, 10);
    }

    private Vector2 generateRandomEndPoint()
    {
        return ResolutionUtilsStatic.toScreenPointPosition(rectFwEndPoints.getInternalRandomPoint());
    }

    private void despawnContainer(Transform numeBox)
    {
        comboContainersSpawner.DespawnComboNumeContainer(numeBox);
    }

    private int calculateScoreForThisNume()
    {
       
        basePointsCounter = basePointsCounter;
        return basePointsCounter;
    }

    private void increaseScoreForThisNume(int points)
    {
        addPointsToScoreCounterSignal.Dispatch(points);
    }
}
