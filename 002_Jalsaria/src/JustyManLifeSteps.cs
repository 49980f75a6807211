/*
 * Changes the boss's Occhiali, Cerotto and GruppoOcchioViola objects in six steps that Start
 * passes to the sibling BossLifeStepAdvisorLogicView, with fractions falling from 0.85 to 0.1. The
 * Occhiali methods form a chain from A to B, B to C and C to D, and each hides what the previous
 * one showed, so they rely on running in that order. The other steps only switch an object on.
 */
using UnityEngine;

public class JustyManLifeSteps : MonoBehaviour {
	public GameObject OcchialiTypeA;
	public GameObject OcchialiTypeB;
	public GameObject OcchialiTypeC;
	public GameObject OcchialiTypeD;
	public GameObject CerottoDx;
	public GameObject CerottoSx;
	public GameObject GruppoOcchioViola;

	private BossLifeStepAdvisorLogicView bossLifeStepAdvisorLogicView;

	private void Start () {
		bossLifeStepAdvisorLogicView = GetComponent<BossLifeStepAdvisorLogicView> ();

		bossLifeStepAdvisorLogicView.SetLifeSteps(new BossLifeStep[]{
			new BossLifeStep(0.85f, JustyManAt85Perc),
			new BossLifeStep(0.65f, JustyManAt65Perc),
			new BossLifeStep(0.45f, JustyManAt45Perc),
			new BossLifeStep(0.35f, JustyManAt35Perc),
			new BossLifeStep(0.25f, JustyManAt20Perc),
			new BossLifeStep(0.1f, JustyManAt10Perc)
		});
	}


	private void JustyManAt85Perc () {
		OcchialiTypeA.SetActive (false);
		OcchialiTypeB.SetActive (true);
	}
		

	private void JustyManAt65Perc () {
		CerottoDx.SetActive (true);
	}

	private void JustyManAt45Perc () {
		OcchialiTypeB.SetActive (false);
		OcchialiTypeC.SetActive (true);
	}

	private void JustyManAt35Perc () {
		CerottoSx.SetActive (true);
	}

	private void JustyManAt20Perc () {
		OcchialiTypeC.SetActive (false);
		OcchialiTypeD.SetActive (true);
	}

	private void JustyManAt10Perc () {
		GruppoOcchioViola.SetActive (true);
	}

}
