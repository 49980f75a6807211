/*
 * Animates the super dice along one side of the board. It grows and jumps to one end, rolls to the
 * other end while spinning and trailing particles, sets the new number on the listed numes, fades
 * out and is handed to DestroyTheMt. UseThePowerVisually stores its arguments in fields because
 * the delayed sequence steps read them later. OnSpawned and FinalOperations reset the same scale,
 * rotation and alpha.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Random;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SuperDiceView : View{
	/// <summary>
	/// POSIZIONAMENTO_DURATION times the grow, the jump and the pause before spinning;
	/// STRISCIATA_DURATION times the roll.
	/// </summary>
	private const float POSIZIONAMENTO_DURATION = 0.15f;
	private const float STRISCIATA_DURATION = 0.8f;

	private const float USAGE_SCALE = 1.2f;
	private const float ROTATION_DEGREE_PER_FRAME = 15f; // In this degree range, the flow looks seamless
	/// <summary>
	/// Height of the single DOJump arc to the path start.
	/// </summary>
	private const float JUMP_POWER = 5f;
	public tk2dSprite superDiceSprite;
	public ParticleSystem particleTrack;
	
	/// <summary>
	/// Offsets in screen-percentage space for the first and last box of a side; Side1 is used for
	/// UP, Side2 for LEFT and Side3 for RIGHT.
	/// </summary>
	private readonly Vector3 startOffsetSide1 = new Vector3(-0.11f, 0);
	private readonly Vector3 endOffsetSide1 = new Vector3(0.11f, 0);
	
	private readonly Vector3 startOffsetSide2 = new Vector3(0.08f, -0.08f);
	private readonly Vector3 endOffsetSide2 = new Vector3(-0.05f, 0.07f);
	
	private readonly Vector3 startOffsetSide3 = new Vector3(0.05f, 0.07f);
	private readonly Vector3 endOffsetSide3 = new Vector3(-0.08f, -0.08f);
	
	private CommonMTBehavior commonMtBehavior;
	private GameObject[] boxGOsInSideToHit;
	private List<int> boxesToChange;
    private int newSideNumber;
	private IDSides mySideOfUsage;
	private Vector3 pathStart;
	private Vector3 pathEnd;
    private float rotationDegreePerFrame;

    private Rotator rotator;

	public void Init(){
		commonMtBehavior.IdMagicTool = IDMagicTools.SUPER_DICE;
	}

	protected override void Awake(){
		commonMtBehavior = GetComponent<CommonMTBehavior> ();
		rotator = GetComponent<Rotator>();
	}

	/// <summary>
	/// Resets the dice and re-enables the master animator that ExecuteAnimation disables.
	/// </summary>
	public void OnSpawned()
	{
		resetMyConditions();

		commonMtBehavior.enableMasterAnimator();
	}

	void resetMyConditions()
	{
		// DOComplete first jumps any leftover tweens to their end, so they cannot overwrite the
		// reset values afterwards.
		transform.DOComplete (false);
		transform.localScale = Vector3.one;
		transform.localRotation = Quaternion.Euler(0,0,0);
		superDiceSprite.color = new Color (superDiceSprite.color.r, superDiceSprite.color.g, superDiceSprite.color.b, 1);
    }

    /// <summary>
    /// The side and its boxes must be set before ChooseAnimationParams reads them; the entries of
    /// boxesToChange are indices into that side's boxes.
    /// </summary>
    public void UseThePowerVisually(IDSides idSideOfUse, List<int> boxesToChange, int newSideNumber, int boxToHit){
		this.boxesToChange = boxesToChange;
        this.newSideNumber = newSideNumber;
        mySideOfUsage = idSideOfUse;
		GetBoxesInSideToHit(idSideOfUse);
        ChooseAnimationParams(boxToHit);
		ExecuteAnimation();
	}

    void GetBoxesInSideToHit(IDSides side){
        boxGOsInSideToHit = GPElementGOsFinder.GetBoxesOfSide(side);
	}

	private void ChooseAnimationParams(int boxToHit){
        int lastIndex = boxGOsInSideToHit.Length-1;
        Vector3 pathA = boxGOsInSideToHit[0].transform.position;
        Vector3 pathB = boxGOsInSideToHit[lastIndex].transform.position;

        switch(mySideOfUsage){
            case IDSides.UP:
                pathA = ResolutionUtilsStatic.toScreenPercentagePosition(pathA) + startOffsetSide1;
                pathB = ResolutionUtilsStatic.toScreenPercentagePosition(pathB) + endOffsetSide1;
                break;
            case IDSides.LEFT:
                pathA = ResolutionUtilsStatic.toScreenPercentagePosition(pathA) + startOffsetSide2;
                pathB = ResolutionUtilsStatic.toScreenPercentagePosition(pathB) + endOffsetSide2;
                break;
            case IDSides.RIGHT:
                pathA = ResolutionUtilsStatic.toScreenPercentagePosition(pathA) + startOffsetSide3;
                pathB = ResolutionUtilsStatic.toScreenPercentagePosition(pathB) + endOffsetSide3;
                break;
        }

        // The two directions swap the path ends and flip the spin sign: UP spins -15 per frame
        // first-to-last and +15 last-to-first, while LEFT and RIGHT do the reverse.
        System.Action fromFirstToLast = () => {
            pathStart = ResolutionUtilsStatic.toScreenPointPosition(pathA);
            pathEnd = ResolutionUtilsStatic.toScreenPointPosition(pathB);
            switch(mySideOfUsage){
                case IDSides.UP:
                    rotationDegreePerFrame = -ROTATION_DEGREE_PER_FRAME;
                    break;
                case IDSides.LEFT:
                    rotationDegreePerFrame = ROTATION_DEGREE_PER_FRAME;
                    break;
                case IDSides.RIGHT:
                    rotationDegreePerFrame = ROTATION_DEGREE_PER_FRAME;
                    break;
            }
        };
        System.Action fromLastToFirst = () => {
            pathStart = ResolutionUtilsStatic.toScreenPointPosition(pathB);
            pathEnd = ResolutionUtilsStatic.toScreenPointPosition(pathA);
            switch(mySideOfUsage){
                case IDSides.UP:
                    rotationDegreePerFrame = ROTATION_DEGREE_PER_FRAME;
                    break;
                case IDSides.LEFT:
                    rotationDegreePerFrame = -ROTATION_DEGREE_PER_FRAME;
                    break;
                case IDSides.RIGHT:
                    rotationDegreePerFrame = -ROTATION_DEGREE_PER_FRAME;
                    break;
            }
        };

        // A hit on an end box starts the roll there: 0 rolls first-to-last, and lastIndex (2 on a
        // three-box side) rolls last-to-first. A middle box hands both actions to
        // RandomUtil.ChooseInvoke, and on a one-box side the first branch wins.
        if(boxToHit == 0){
            fromFirstToLast();
        }else if(boxToHit == lastIndex){
            fromLastToFirst();
        }else{
            RandomUtil.ChooseInvoke(fromFirstToLast, fromLastToFirst);
        }
	}

	/// <summary>
	/// The master animator is disabled so the tweens below drive the transform; the spin starts
	/// only after the 0.15 s grow.
	/// </summary>
	private void ExecuteAnimation(){
        Waller.AnimationStarted (IDAnimations.MT6_SUPER_DICE_USE);
        commonMtBehavior.disableMasterAnimator ();
        
        transform.DOScale (USAGE_SCALE, POSIZIONAMENTO_DURATION);

        SuperInvoke.Run(() => {
            particleTrack.Play ();
            rotator.StartRotationZ (rotationDegreePerFrame);
        }, POSIZIONAMENTO_DURATION);

        // With the delays summing in order: the jump runs at 0, the roll from 0.17 s to 0.97 s,
        // and the particles stop at 0.61 s. The number change and the 0.2 s fade start at 0.73 s,
        // the Waller end comes at 0.83 s, and FinalOperations runs at 0.98 s, just after the roll.
        SuperInvoke.CreateSequence()
        .AddMethod(() => {transform.DOJump (pathStart, JUMP_POWER, 1, POSIZIONAMENTO_DURATION);})
        .AddDelay(POSIZIONAMENTO_DURATION+0.02f)
        .AddMethod(() => {transform.DOMove (pathEnd, STRISCIATA_DURATION);})
        .AddDelay(STRISCIATA_DURATION-0.36f)
        .AddMethod(() => {particleTrack.Stop();})
        .AddDelay(0.12f)
        .AddMethod(() => {ChangeNumeNumbers();})
        .AddMethod(() => {superDiceSprite.DOFade(0, 0.2f);})
        .AddDelay(0.1f)
        .AddMethod(() => {Waller.AnimationEnded (IDAnimations.MT6_SUPER_DICE_USE);})
        .AddDelay(POSIZIONAMENTO_DURATION)
        .AddMethod(() => {FinalOperations();})
        .Run();
    }

    /// <summary>
    /// Gets the FullNumeView under each listed box of the side and sets it to newSideNumber.
    /// </summary>
    void ChangeNumeNumbers(){
        for (int i = 0; i < boxesToChange.Count; i++) {
            int boxToChange = boxesToChange[i];
			FullNumeView fwn = boxGOsInSideToHit[boxToChange].GetComponentInChildren<FullNumeView>();
			fwn.changeNumeNumber (newSideNumber);
		}
	}

	/// <summary>
	/// Undoes everything ExecuteAnimation changed, namely scale, spin, alpha and animator, before
	/// DestroyTheMt, so the object is back in its base state.
	/// </summary>
	void FinalOperations(){
		transform.DOComplete (false);
		transform.localScale = Vector3.one;
		transform.localRotation = Quaternion.Euler(0,0,0);
        rotator.StopRotationZ ();
        superDiceSprite.color = new Color (superDiceSprite.color.r, superDiceSprite.color.g, superDiceSprite.color.b, 1);

        commonMtBehavior.enableMasterAnimator ();
        commonMtBehavior.DestroyTheMt ();
    }
}
