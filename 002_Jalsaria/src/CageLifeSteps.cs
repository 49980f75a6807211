/*
 * Changes the cage's look in stages: Start hands the required BossLifeStepAdvisorLogicView four
 * steps, each pairing a fraction (0.70, 0.35, 0.15, 0) with one method here. The bar methods form
 * a chain, from straight bars to bent A, B and then C, and each one hides what the previous step
 * showed. The last step shows the explosion and hides the cage soon after.
 */
using UnityEngine;
using ObreMex.SuperInvoke;

[RequireComponent (typeof (BossLifeStepAdvisorLogicView))]
public class CageLifeSteps : MonoBehaviour {

	const float	STEP_ONE_PERCENTAGE = 0.70f;
	const float	STEP_TWO_PERCENTAGE = 0.35f;
	const float	STEP_THREE_PERCENTAGE = 0.15f;
	const float	FINAL_STEP_PERCENTAGE = 0f;

	public GameObject SbarreExplosion;
	public GameObject Cage;
	public GameObject SbarreCentraliDritte;
	public GameObject SbarreCentraliPiegateA;
	public GameObject SbarreCentraliPiegateB;
	public GameObject SbarreCentraliPiegateC;

	private void Start(){
		var bossLifeStepAdvisorLogicView = GetComponent<BossLifeStepAdvisorLogicView> ();

		bossLifeStepAdvisorLogicView.SetLifeSteps (new BossLifeStep[] {
			new BossLifeStep(STEP_ONE_PERCENTAGE,  Step1OpenBars),
			new BossLifeStep(STEP_TWO_PERCENTAGE,  Step2OpenBars),
			new BossLifeStep(STEP_THREE_PERCENTAGE,  Step3OpenBars),
			new BossLifeStep(FINAL_STEP_PERCENTAGE,  FinalStepOpenBars)
		});
	}

	private void Step1OpenBars(){
		SbarreCentraliDritte.SetActive (false);
		SbarreCentraliPiegateA.SetActive (true);
	}

	private void Step2OpenBars(){
		SbarreCentraliPiegateA.SetActive (false);
		SbarreCentraliPiegateB.SetActive (true);
	}

	private void Step3OpenBars(){
		SbarreCentraliPiegateB.SetActive (false);
		SbarreCentraliPiegateC.SetActive (true);
	}

	private void FinalStepOpenBars(){
		SbarreExplosion.SetActive (true);

		// The 0.2 s delay lets the explosion object appear before the cage and the C bars are
		// switched off.
		SuperInvoke.Run (hideTheCage, 0.2f);
	}

	private void hideTheCage(){
		Cage.SetActive (false);
		SbarreCentraliPiegateC.SetActive (false);
	}
}
