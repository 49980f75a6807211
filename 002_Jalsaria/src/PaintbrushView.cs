/*
 * Plays the paintbrush animation. After spawning it can be dragged; on use it locks dragging,
 * moves next to the hit nume, and tints the smoke with the new color. It then strokes up and down
 * while the nume's color fades to the new one, destroys itself, and reports the end of the
 * animation. Waller is told when the animation starts and ends.
 */
using ObreMex.SuperInvoke;
using DG.Tweening;

public class PaintbrushView : strange.extensions.mediation.impl.View
{
	public UnityEngine.ParticleSystem smokeParticle;
	public tk2dSprite spriteImage;
	[UnityEngine.HideInInspector]
	public CommonMTBehavior commonMtBehavior;
	public float CHANGE_COLOR_START_TIME = 0.15f;
	public float CHANGE_COLOR_FADE_TIME = 0.6f;
	public float X_OFFSET = 5f;
	public float SUP_STRISCIATA_OFFSET = 10f;
	public float INF_STRISCIATA_OFFSET = 13f;
	public float TIME_STRISCIATA = 0.5f;

	private NumeModel newNumeModel;
	private FullNumeView numeToHit;

	internal void init()
	{
		commonMtBehavior.IdMagicTool = IDMagicTools.PAINTBRUSH;
	}

	override protected void Awake ()
	{
		base.Awake ();
		commonMtBehavior = GetComponent<CommonMTBehavior> ();
		commonMtBehavior.SetGateUsage (true);

		// Shifts the smoke left by X_OFFSET to offset the rightward X_OFFSET used when the tool is
		// placed next to the nume.
		smokeParticle.transform.localPosition = new UnityEngine.Vector3(smokeParticle.transform.localPosition.x - X_OFFSET, smokeParticle.transform.localPosition.y);
	}

	private void OnSpawned()
	{
		// Finishes any tweens left on the transform before the tool becomes draggable again.
		transform.DOComplete ();
		commonMtBehavior.MakeMeDraggable ();

		commonMtBehavior.enableMasterAnimator ();
	}

	public void ChangeColorNume(NumeModel newNume)
	{
		newNumeModel = newNume;
		// Uses the last box collided with, so a collision must happen before this call.
		numeToHit = commonMtBehavior.GetFullNumeViewOfNumeLastBoxCollided ();
		commonMtBehavior.MakeMeNotDraggable ();
		commonMtBehavior.disableMasterAnimator ();

		Waller.AnimationStarted (IDAnimations.MT1_PAINTBRUSH_USE);

		ExecuteAnimation ();
	}

	private void ExecuteAnimation()
	{
		smokeParticle.startColor = ColorBijector.getRGBColorFromGameColor (newNumeModel.Color);

		// With default offsets and the nume at (0,0), the upper stroke point is (5,10) and the
		// lower one is (5,-13); the tool starts at (5,-6.5). The two-argument Vector3 sets z to 0.
		UnityEngine.Vector3 supStrisciataPos = new UnityEngine.Vector3 (numeToHit.transform.position.x + X_OFFSET, numeToHit.transform.position.y + SUP_STRISCIATA_OFFSET);
		UnityEngine.Vector3 infStrisciataPos = new UnityEngine.Vector3 (supStrisciataPos.x, numeToHit.transform.position.y - INF_STRISCIATA_OFFSET);

		transform.position = new UnityEngine.Vector3 (numeToHit.transform.position.x + X_OFFSET, numeToHit.transform.position.y - INF_STRISCIATA_OFFSET /2);

		smokeParticle.Play ();
		// The color change starts 0.15 s in, during the 0.25 s upward stroke, and fades over 0.6
		// s, so it can last beyond the whole stroke.
		SuperInvoke.Run (ChangeNumeColor, CHANGE_COLOR_START_TIME);
		// The sprite is flipped on Y for the upward stroke and flipped back before the 0.5 s
		// downward one; FinalOperations runs at the end.
		DOTween.Sequence ()
			.Append (spriteImage.DOScaleY (-1, 0.01f))
			.Append (transform.DOMove (supStrisciataPos, TIME_STRISCIATA / 2))
			.Append (spriteImage.DOScaleY (+1, 0.01f))
			.Append (transform.DOMove (infStrisciataPos, TIME_STRISCIATA))
			.OnComplete(FinalOperations);
	}

	private void ChangeNumeColor()
	{
		numeToHit.changeNumeBody (newNumeModel, true, CHANGE_COLOR_FADE_TIME);
	}

	private void FinalOperations()
	{
		commonMtBehavior.DestroyTheMt ();
		// The end of the animation is reported 0.1 s after the tool is destroyed.
		SuperInvoke.Run (() => Waller.AnimationEnded (IDAnimations.MT1_PAINTBRUSH_USE), 0.1f);
	}

	private void CalculateTheProperXOffset()
	{  
        // Sets X_OFFSET to 0 when the tool came from underneath and to 5 otherwise.
        if(commonMtBehavior.mtOrigin == MoveOrigin.UNDERNEATH)
        {
            X_OFFSET = 0f;
        }
        else
        {
            X_OFFSET = 5f;
        }
	}
}
