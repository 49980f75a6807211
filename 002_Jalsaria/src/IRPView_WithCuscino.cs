/*
 * Plays a reward reveal once GeneralPanelAnimatorController raises onEnterInScene. Start moves the
 * numes and the booster to their starting offsets. DoCompleteAnimation then appends each stage to
 * one shared SuperInvoke sequence and runs it: the numes slide in, confetti and sound fire, the
 * booster falls onto the cushion and bounces, and the continue button pops in.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class IRPView_WithCuscino : View
{
	[Inject]
	public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

	[Inject]
	public PanelShowerAfterRPDDDSignal panelShowerAfterRPDDDSignal { get; set; }




	[Header("Numes")]
	public Transform leftNumePh;
	public Transform rightNumePH;
	public ParticleSystem[] coriandoliParticle;

	[Header("Cuscino")]
	public Transform cuscinoPH;

	[Header("Booster")]
	public Transform boosterPH;
	public Transform boosterIconPH;
	public Transform sfonfoArancioneBooster;

	[Header("Buttons")]
	public Transform continueButtonPH;

	GeneralPanelAnimatorController gpac;

	ISuperInvokeSequence sequence = SuperInvoke.CreateSequence();

    protected override void Start()
    {
        base.Start();
		gpac = GetComponent<GeneralPanelAnimatorController>();
		gpac.onEnterInScene += DoCompleteAnimation;
		setUpInitialParameters();
    }

    private void setUpInitialParameters()
    {
		// Starting offsets are 60 units to either side for the numes and 75 units up for the
		// booster, and the tweens below move them in from there.
		leftNumePh.localPosition = new Vector3(-60f, 0f);
		rightNumePH.localPosition = new Vector3(60f, 0f);
		boosterPH.localPosition = new Vector3(0f, 75f, 10f);
    }

    private void DoCompleteAnimation()
    {
		PlaySoundFxDddSignal.Dispatch("PreUnlock");

		numeEnterInScene();

		sparaCoriandoli();

		boosterEnterInScene();
		sequence.AddDelay(0.5f);

		buttonEnterInScene();

		sequence.Run();
    }

	private void numeEnterInScene()
	{
		float numeEnterInSceneDutation = 0.75f;
		sequence.AddMethod(() => { leftNumePh.DOLocalMove(new Vector3(-39f, 0f), numeEnterInSceneDutation).SetEase(Ease.OutBack); });
		sequence.AddMethod(() => { rightNumePH.DOLocalMove(new Vector3(39f, 0f), numeEnterInSceneDutation).SetEase(Ease.OutBack); });
		// The pause is 0.6 s, so the next stages begin 0.15 s before the 0.75 s slide ends.
		sequence.AddDelay(numeEnterInSceneDutation - 0.15f);
	}

	private void sparaCoriandoli()
	{
		for (int i = 0; i < coriandoliParticle.Length; i++)
		{
			// An index copy, so each lambda plays its own particle system.
			int tempIndex = i;
			sequence.AddMethod(() => { coriandoliParticle[tempIndex].Play(true); });
		}
		sequence.AddMethod(() => { 
			SuperInvoke.Run(() => { PlaySoundFxDddSignal.Dispatch("ItemUnlocked"); }, 0.3f);
		});
	}

	private void boosterEnterInScene()
	{
		// The booster falls from y 75 to 10.5 over 1.5 s while spinning -720 degrees, which is two
		// full turns.
		sequence.AddMethod(() => { boosterPH.DOLocalMove(new Vector3(0f, 10.5f, 10f), 1.5f).SetEase(Ease.InQuad); });
		sequence.AddMethod(() => { boosterPH.DOLocalRotate(new Vector3(0f, 0f, -720f), 1.5f, RotateMode.FastBeyond360).SetEase(Ease.InQuart); });
		// The 1.5 passed here matches the fall time, so the 4-unit rebound to y 14.5 comes after
		// the landing. The cushion squash is queued next, and then the booster settles at y 11.5.
		sequence.AddMethod(() => { boosterPH.DOLocalMove(new Vector3(0f, 14.5f, 10f), 0.35f).SetEase(Ease.OutQuad); }, 1.5f);

		schiacciaCuscino();

		sequence.AddMethod(() => { boosterPH.DOLocalMove(new Vector3(0f, 11.5f, 10f), 0.2f).SetEase(Ease.OutQuad); }, 0.35f);
	}

	private void schiacciaCuscino()
	{
		sequence.AddMethod(() => { cuscinoPH.DOScale(new Vector3(1.07f, 0.93f), 0.09f); });
		sequence.AddMethod(() => { 
			// After the 0.09 s squash to 1.07 by 0.93, a separate call restores the cushion's
			// scale 0.09 s later.
			SuperInvoke.Run(() => { cuscinoPH.DOScale(new Vector3(1f, 1f), 0.09f); }, 0.09f);});
	}

	private void expandBooster()
	{
		sequence.AddMethod(() => { boosterIconPH.DOScale(new Vector3(1.1f, 1.1f), 0.25f);});
		sequence.AddMethod(() => { sfonfoArancioneBooster.DOScale(new Vector3(1.1f, 1.1f), 0.25f); });
	}

	private void buttonEnterInScene()
	{
		sequence.AddMethod(() => { continueButtonPH.DOScale(new Vector3(1f, 1f), 0.35f).SetEase(Ease.OutBounce); });
	}

	public void ShowNextPanel()
    {
		panelShowerAfterRPDDDSignal.Dispatch(name);
	}
}
