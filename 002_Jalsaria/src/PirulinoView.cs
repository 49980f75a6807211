/*
 * Each frame, checks whether this object's collider bounds overlap the colliders gathered from the
 * pallino views under PalliniEsterniPH. Overlapping a sound collider dispatches a sound signal.
 * Overlapping a pallino collider plays a rotate-and-return tween whose direction follows the sign
 * of the wheel's speed and whose length depends on how fast the wheel spins. Each collider list
 * remembers the hash code of the last game object it hit, so a lasting overlap fires once rather
 * than every frame.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using ObreMex.Utils.Math;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class PirulinoView : View
{
	private const float bounceAngle = -50f;
	private const float upBounceTimePerc = 0.6f;
	private const float downBounceTimePerc = 0.4f;

	private const float MIN_WHEEL_SPEED_TUNING = 15f;
	private const float MAX_WHEE_SPEED_TUNING = 200f;

	private const float PIRULINO_TIME_AT_MAX_WHEEL_SPEED = 0.25f;
	private const float PIRULINO_TIME_AT_MIN_WHEEL_SPEED = 0.8f;

	public WheelRotator wheelRotator;
	public GameObject PalliniEsterniPH;


	private Collider2D myCollider;
	private PallinoWheelView[] palliniPallinoWheelViews;
	private Collider2D[] palliniColliders;
	private Collider2D[] soundColliders;

	private int lastPallinoCollidedHashcode;
	private int lastSoundCollidedHashcode;

	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDddSignal
	{
		get;
		set;
	}

	protected override void Awake()
	{
		base.Awake();

		myCollider = GetComponent<Collider2D> ();
		palliniPallinoWheelViews = PalliniEsterniPH.GetComponentsInChildren<PallinoWheelView> ();
		palliniColliders = new Collider2D[palliniPallinoWheelViews.Length];
		soundColliders = new Collider2D[palliniPallinoWheelViews.Length];
		for (int i = 0; i < palliniPallinoWheelViews.Length; i++) 
		{
			palliniColliders[i] = palliniPallinoWheelViews[i].GetPallinoCollider ();
			soundColliders [i] = palliniPallinoWheelViews [i].GetSoundCollider ();
		}
	}

	private void BounceAnimation()
	{
		// Kills any running tween on this transform so that a new hit restarts the bounce instead
		// of stacking rotations.
		transform.DOKill (false);

		float degreesToBounce = 0f;
		// With positive wheel speed the bounce goes to -50 degrees; with zero or negative speed it
		// goes to +50.
		if (wheelRotator.GetSpeed () > 0f)
			degreesToBounce = bounceAngle;
		else
			degreesToBounce = -bounceAngle;

		float absWheelSpeed = Mathf.Abs (wheelRotator.GetSpeed ());
		// The speed tuning range goes in min-to-max while the times go in min-speed-to-max-speed
		// order (0.8 then 0.25). The resulting duration is then split 60/40 between swinging out
		// and swinging back to zero.
		float pirulinoTimeForCurrentWheelSpeed = GMath.IntervalMapping (absWheelSpeed, MIN_WHEEL_SPEED_TUNING, MAX_WHEE_SPEED_TUNING, PIRULINO_TIME_AT_MIN_WHEEL_SPEED, PIRULINO_TIME_AT_MAX_WHEEL_SPEED);

		DOTween.Sequence ()
			.Append (transform.DORotate (new Vector3(0f, 0f, degreesToBounce), pirulinoTimeForCurrentWheelSpeed * upBounceTimePerc))
			.Append (transform.DORotate (new Vector3(0f, 0f, 0f), pirulinoTimeForCurrentWheelSpeed * downBounceTimePerc));
	}

	void Update()
	{
		if (HasCollided (soundColliders, ref lastSoundCollidedHashcode)) 
		{
			playSoundFxDddSignal.Dispatch ("PirulinoTrippyWheel");
		}

		if (HasCollided (palliniColliders, ref lastPallinoCollidedHashcode)) 
		{
			BounceAnimation ();
		}
	}

	private bool HasCollided(Collider2D [] colliders, ref int lastCollidedGoHashcode)
	{
		int i = 0;
		bool hasCollided = false;
		// Stops at the first new overlap, so each list reports at most one hit per frame.
		while (i < colliders.Length && !hasCollided) 
		{
			Collider2D collider = colliders [i];
			int colliderGoHascode = collider.gameObject.GetHashCode ();

			// The hash check stops an object that is still overlapping from firing again on later
			// frames. The same object fires again only after a different object in the same list
			// has been hit.
			if ((myCollider.bounds.Intersects(collider.bounds)) && lastCollidedGoHashcode != colliderGoHascode)
			{ 
				hasCollided = true;
				lastCollidedGoHashcode = colliderGoHascode;
			}
			i++;
		}

		return hasCollided;
	}
}
