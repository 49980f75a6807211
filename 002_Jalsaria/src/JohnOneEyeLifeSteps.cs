/*
 * Changes the boss's Benda, Piuma, Cerotto and OcchioViola objects in stages: Start gives the
 * sibling BossLifeStepAdvisorLogicView seven steps, each pairing a fraction with one method here.
 * The Benda and Piuma methods form chains from A to E, and each hides the variant the previous
 * step showed, so they assume the earlier steps have already run. The Cerotto and OcchioViola
 * methods only switch objects on.
 */
using UnityEngine;

public class JohnOneEyeLifeSteps : MonoBehaviour {

	public GameObject BendaTypeA;
	public GameObject BendaTypeB;
	public GameObject BendaTypeC;
	public GameObject BendaTypeD;
	public GameObject BendaTypeE;
	public GameObject PiumaTypeA;
	public GameObject PiumaTypeB;
	public GameObject PiumaTypeC;
	public GameObject PiumaTypeD;
	public GameObject PiumaTypeE;
	public GameObject CerottoDx;
	public GameObject CerottoSx;
	public GameObject OcchioViola1;
	private BossLifeStepAdvisorLogicView bossLifeStepAdvisorLogicView;

	// Use this for initialization
	void Start () {

		// Needs a BossLifeStepAdvisorLogicView on the same GameObject, or the next line has
		// nothing to call.
		bossLifeStepAdvisorLogicView = GetComponent<BossLifeStepAdvisorLogicView> ();

		bossLifeStepAdvisorLogicView.SetLifeSteps(new BossLifeStep[]{
			new BossLifeStep(0.65f, MoonieManAt65Perc),
			new BossLifeStep(0.55f, MoonieManAt55Perc),
			new BossLifeStep(0.35f, MoonieManAt35Perc),
			new BossLifeStep(0.25f, MoonieManAt25Perc),
			new BossLifeStep(0.15f, MoonieManAt15Perc),
			new BossLifeStep(0.10f, MoonieManAt10Perc),
			new BossLifeStep(0.20f, MoonieManAt2Perc)
		});
	}


	private void MoonieManAt65Perc(){

		BendaTypeA.SetActive (false);
		PiumaTypeA.SetActive (false);

		BendaTypeB.SetActive (true);
		PiumaTypeB.SetActive (true);

	}


	private void MoonieManAt55Perc(){
		BendaTypeB.SetActive (false);

		BendaTypeC.SetActive (true);

	}

	private void MoonieManAt35Perc(){
		BendaTypeC.SetActive (false);
		PiumaTypeB.SetActive (false);

		BendaTypeD.SetActive (true);
		PiumaTypeC.SetActive (true);
	}

	/// <summary>
	/// Leaves BendaTypeD showing; only the feather advances here, from C to D.
	/// </summary>
	private void MoonieManAt25Perc(){
		CerottoSx.SetActive (true);
		PiumaTypeC.SetActive (false);
		PiumaTypeD.SetActive (true);
	}

	private void MoonieManAt15Perc(){
		CerottoDx.SetActive (true);
	}

	private void MoonieManAt10Perc(){
		BendaTypeD.SetActive (false);
		PiumaTypeD.SetActive (false);

		BendaTypeE.SetActive (true);
		PiumaTypeE.SetActive (true);
	}

	private void MoonieManAt2Perc(){
		OcchioViola1.SetActive (true);
	}
}
