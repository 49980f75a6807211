/*
 * Changes the boss's look in eight steps that Start passes to the sibling
 * BossLifeStepAdvisorLogicView, with fractions falling from 0.85 to 0.1. Four steps (85, 65, 45,
 * 25) move the Faccia, CapelliAvanti, CiuffiCapelli, Palpebra and Collo sets one variant along,
 * from A to E. Each of those steps hides the variant the previous one showed, so they depend on
 * running in that order. The other steps only switch on a Cerotto or OcchioViola object. The
 * eyelid swaps also repoint PalpebraAnimatorCTRL's palpebraAnimator slots at the newly active
 * Animators.
 */
using UnityEngine;

public class MoonieManLifeSteps : MonoBehaviour {
	public GameObject FacciaTypeA;
	public GameObject FacciaTypeB;
	public GameObject FacciaTypeC;
	public GameObject FacciaTypeD;
	public GameObject FacciaTypeE;
	public GameObject CapelliAvantiTypeA;
	public GameObject CapelliAvantiTypeB;
	public GameObject CapelliAvantiTypeC;
	public GameObject CapelliAvantiTypeD;
	public GameObject CapelliAvantiTypeE;
	public GameObject CiuffiCapelliTypeA;
	public GameObject CiuffiCapelliTypeB;
	public GameObject CiuffiCapelliTypeC;
	public GameObject CiuffiCapelliTypeD;
	public GameObject CiuffiCapelliTypeE;

	/// <summary>
	/// The five Palpebra arrays are parallel: the step loops read index a from two of them at once,
	/// so each array must be at least as long as the one before it.
	/// </summary>
	public GameObject[] PalpebraTypeA;
	public GameObject[] PalpebraTypeB;
	public GameObject[] PalpebraTypeC;
	public GameObject[] PalpebraTypeD;
	public GameObject[] PalpebraTypeE;

	public GameObject ColloTypeA;
	public GameObject ColloTypeB;
	public GameObject ColloTypeC;
	public GameObject ColloTypeD;
	public GameObject ColloTypeE;
	public GameObject CerottoDx;
	public GameObject CerottoSx;
	public GameObject OcchioViola1;
	public GameObject OcchioViola2;

	/// <summary>
	/// These arrays run parallel to the Palpebra arrays; entry a is the Animator copied into
	/// palpebraAnimatorCTRL's slot a when that variant is shown.
	/// </summary>
	public Animator[] PalpebraAnimatorTypeA;
	public Animator[] PalpebraAnimatorTypeB;
	public Animator[] PalpebraAnimatorTypeC;
	public Animator[] PalpebraAnimatorTypeD;
	public Animator[] PalpebraAnimatorTypeE;

	private BossLifeStepAdvisorLogicView bossLifeStepAdvisorLogicView;
	private PalpebraAnimatorCTRL palpebraAnimatorCTRL;

	// Use this for initialization
	void Start () {

		// PalpebraAnimatorCTRL must sit on the same GameObject, because the eyelid swaps write
		// into its palpebraAnimator array.
		palpebraAnimatorCTRL = GetComponent<PalpebraAnimatorCTRL> ();

		bossLifeStepAdvisorLogicView = GetComponent<BossLifeStepAdvisorLogicView> ();

		bossLifeStepAdvisorLogicView.SetLifeSteps(new BossLifeStep[]{
			new BossLifeStep(0.85f, MoonieManAt85Perc),
			new BossLifeStep(0.65f, MoonieManAt65Perc),
			new BossLifeStep(0.45f, MoonieManAt45Perc),
			new BossLifeStep(0.35f, MoonieManAt35Perc),
			new BossLifeStep(0.25f, MoonieManAt25Perc),
			new BossLifeStep(0.20f, MoonieManAt20Perc),
			new BossLifeStep(0.15f, MoonieManAt15Perc),
			new BossLifeStep(0.1f, MoonieManAt10Perc)
		});
	}
			
	private void MoonieManAt85Perc(){
		FacciaTypeA.SetActive (false);
		FacciaTypeB.SetActive (true);

		CapelliAvantiTypeA.SetActive (false);
		CapelliAvantiTypeB.SetActive (true);

		CiuffiCapelliTypeA.SetActive (false);
		CiuffiCapelliTypeB.SetActive (true);

		// Example: with two eyelids in PalpebraTypeA, a runs 0 and 1, hiding A[0] and A[1],
		// showing B[0] and B[1], and placing PalpebraAnimatorTypeB[0] and [1] into
		// palpebraAnimator slots 0 and 1. A shorter B array or palpebraAnimator array would throw
		// IndexOutOfRangeException.
		for(int a = 0; a< PalpebraTypeA.Length; a++){
			PalpebraTypeA [a].SetActive (false);
			PalpebraTypeB [a].SetActive (true);

			palpebraAnimatorCTRL.palpebraAnimator [a] = PalpebraAnimatorTypeB [a];
		}

		ColloTypeA.SetActive (false);
		ColloTypeB.SetActive (true);
	}

	private void MoonieManAt65Perc(){
		FacciaTypeB.SetActive (false);
		FacciaTypeC.SetActive (true);

		CapelliAvantiTypeB.SetActive (false);
		CapelliAvantiTypeC.SetActive (true);

		CiuffiCapelliTypeB.SetActive (false);
		CiuffiCapelliTypeC.SetActive (true);

		for(int a = 0; a< PalpebraTypeB.Length; a++){
			PalpebraTypeB [a].SetActive (false);
			PalpebraTypeC [a].SetActive (true);

			palpebraAnimatorCTRL.palpebraAnimator [a] = PalpebraAnimatorTypeC [a];
		}

		ColloTypeB.SetActive (false);
		ColloTypeC.SetActive (true);
	}

	private void MoonieManAt45Perc(){
		FacciaTypeC.SetActive (false);
		FacciaTypeD.SetActive (true);

		CapelliAvantiTypeC.SetActive (false);
		CapelliAvantiTypeD.SetActive (true);

		CiuffiCapelliTypeC.SetActive (false);
		CiuffiCapelliTypeD.SetActive (true);

		for(int a = 0; a< PalpebraTypeC.Length; a++){
			PalpebraTypeC [a].SetActive (false);
			PalpebraTypeD [a].SetActive (true);

			palpebraAnimatorCTRL.palpebraAnimator [a] = PalpebraAnimatorTypeD [a];
		}

		ColloTypeC.SetActive (false);
		ColloTypeD.SetActive (true);
	}

	private void MoonieManAt35Perc(){
		CerottoSx.SetActive (true);
	}

	private void MoonieManAt25Perc(){
		FacciaTypeD.SetActive (false);
		FacciaTypeE.SetActive (true);

		CapelliAvantiTypeD.SetActive (false);
		CapelliAvantiTypeE.SetActive (true);

		CiuffiCapelliTypeD.SetActive (false);
		CiuffiCapelliTypeE.SetActive (true);

		for(int a = 0; a< PalpebraTypeD.Length; a++){
			PalpebraTypeD [a].SetActive (false);
			PalpebraTypeE [a].SetActive (true);

			palpebraAnimatorCTRL.palpebraAnimator [a] = PalpebraAnimatorTypeE [a];
		}

		ColloTypeD.SetActive (false);
		ColloTypeE.SetActive (true);
	}

	private void MoonieManAt20Perc(){
		CerottoDx.SetActive (true);
	}

	private void MoonieManAt15Perc(){
		OcchioViola1.SetActive (true);
	}

	private void MoonieManAt10Perc(){
		OcchioViola2.SetActive (true);
	}
}
