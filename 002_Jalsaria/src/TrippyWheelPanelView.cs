/*
 * Drives the trippy wheel panel through its visual states. Init indexes the gift views by ID and
 * hooks the panel exit callback. InitializeWheelStuff checks the model's gifts against those views
 * and picks Locked, SpinAvailable (which also spins the wheel up) or SpinNotAvailable. Tapping
 * spin switches to Spinning and dispatches the spin signal. The chosen gift then comes back
 * through GiftToGrantChoosed, which brakes the wheel onto that gift's angle. The stop animates the
 * gift to the center, and timed callbacks dispatch the claim. Claiming exits the panel, and the
 * exit callback undoes the animation and resets the wheel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;
using DG.Tweening;

public class TrippyWheelPanelView : View
{
	/// <summary>
	/// Negative, so the idle spin on open turns the wheel's z angle downward, because WheelRotator
	/// adds speed times time to z.
	/// </summary>
	private const float INITIAL_MAX_SPEED = -250f;
	private const float INITIAL_ACCELERATION_TIME = 1.2f;
	private const float BRAKE_TIME = 5f;
	private const float GRANT_GIFT_ANIMATION_TIME = 1f;
	private const float SOUND_AND_PARTICLE_TIME_PERC = 0.5f;
	private const float GIFT_SCALE_PERC = 2f;
	private const float OMBRA_RUOTA_START_FADE_IN_TIME_PERC = 0.5f;
	private const float OMBRA_RUOTA_FADE_IN_DURATION = 0.5f;
	private const float BAGLIORE_START_SCALE_IN_TIME_PERC = 0.6f;
	private const float BAGLIORE_GIFT_SCALE_IN_DURATION = 0.5f;
	/// <summary>
	/// Delay after the particle cue before the claim button appears. With these values the
	/// particles start 0.5 s after the wheel stops and the claim happens at 2.5 s.
	/// </summary>
	private const float SHOW_CLAIM_BUTTON_AFTER_PATRICLE_TIME = 2f;
	private const int GIFT_TO_GRANT_SORTING_ORDER_ABOVE_PARTICLE = -1;
	private const int SORTING_ORDER_ABOVE_OMBRA_WHEEL = -3;
	private const float PANEL_BACKGROUND_MAXIMIZED_HEIGHT = 1153f;
	private const float PANEL_BACKGROUND_MINIMIZED_HEIGHT = 980f;

	public PanelBackgroundStreatcher panelBackgroundStreatcher;
	public GameObject spinButtonGO;
	public GameObject deactivatedSpinButtonGO;
	public GameObject claimButtonGO;
	public GameObject ombraRuotaDisattivataGO;
	public GameObject spinNotAvailableText;
	public GameObject trippyWheelLockedText;
	public GameObject palliniEsterniPh;
	public GameObject centerPh;
	public GameObject giftsPH;
	public WheelRotator wheelRotator;
	public ParticleSystem grantGiftParticleSystem;
	public GameObject baglioreGiftGO;

	/// <summary>
	/// Keyed by the ID each WheelGiftView parses from its own object name; Add throws if two child
	/// views share an ID.
	/// </summary>
	private Dictionary<IDWheelGift, WheelGiftView> giftViewsTable = new Dictionary<IDWheelGift, WheelGiftView>();
	/// <summary>
	/// Set once a gift is chosen, so the exit callback resets the gift animation only when there is
	/// one to reset.
	/// </summary>
	private bool isThereGift;
	private IDWheelGift giftToGrant;
	private GeneralPanelAnimatorController gpac;
	PallinoWheelView[] palliniWheel;
	private tk2dSprite spriteOmbraRuotaDisattivata;
	private Color ombraRuotaDefaultColor;

	[Inject]
	public SpinWheelDCDSignal spinWheelDcdSignal
	{
		get;
		set;
	}

	[Inject]
	public ClaimWheelGiftSignal claimWheelGiftSignal
	{
		get;
		set;
	}

	[Inject]
	public ToggleTouch4PFastSignal toggleTouch4PFastSignal
	{
		get;
		set;
	}

	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDddSignal
	{
		get;
		set;
	}

	/// <summary>
	/// Must run before InitializeWheelStuff and the other methods, because it fills the gift table
	/// and caches the components they use; the mediator calls it in OnRegister.
	/// </summary>
	public void Init()
	{
		GrabGiftViews ();
		gpac = GetComponent<GeneralPanelAnimatorController> ();
		gpac.onExitFromScene = OnPanelExitFromScene;
		palliniWheel = palliniEsterniPh.GetComponentsInChildren<PallinoWheelView> ();
		spriteOmbraRuotaDisattivata = ombraRuotaDisattivataGO.GetComponent<tk2dSprite> ();
		ombraRuotaDefaultColor = spriteOmbraRuotaDisattivata.color;
	}

	public void InitializeWheelStuff(IList<IDWheelGift> wheelGifts, bool isWheelLocked, bool isSpinAvailable)
	{
		// Only validates: it throws if a model gift has no view, and it leaves views for gifts
		// missing from the model as they are.
		SetWheelGifts (wheelGifts);

		// Locked takes priority over spin availability.
		if (isWheelLocked) 
		{
			SetWheelGraphicState (WheelGraphicState.Locked);
		}
		else if (isSpinAvailable) 
		{
			SetWheelGraphicState (WheelGraphicState.SpinAvailable);
			// Ramps from the current speed to -250 deg/s over 1.2 s. The SpinAvailable state
			// enables the spin button 0.12 s after that ramp ends.
			wheelRotator.Accelerate (INITIAL_MAX_SPEED, INITIAL_ACCELERATION_TIME);
		}
		else 
		{
			SetWheelGraphicState (WheelGraphicState.SpinNotAvailable);
		}
	}

	public void SpinButtonTapped()
	{
		// Spinning hides the spin button and turns touch off through the toggle signal; only
		// WaitForClaim turns it back on.
		SetWheelGraphicState (WheelGraphicState.Spinning);
		spinWheelDcdSignal.Dispatch ();
	}

	public void ClaimButtonTapped()
	{
		gpac.exitFromScene ();
	}

	/// <summary>
	/// Reached through the mediator after the spin command chooses a gift. The table lookup throws
	/// KeyNotFoundException if no view has that ID.
	/// </summary>
	public void GiftToGrantChoosed(IDWheelGift giftToGive)
	{
		giftToGrant = giftToGive;
		WheelGiftView giftView = giftViewsTable [giftToGive];

		isThereGift = true;
		// Brakes over 5 s so that the wheel halts at this gift view's stored angle, then runs the
		// stop sequence.
		wheelRotator.SmoothStop (giftView.GetWheelAngle (), BRAKE_TIME, () =>
		{
			WheelStopped(giftView);
		});
	}

	private void WheelStopped(WheelGiftView giftView)
	{
		SetWheelGraphicState (WheelGraphicState.GiftAnimation);
		// Alpha is set to 0 so the shadow, which the GiftAnimation state activates, can fade back
		// to its default alpha during the sequence.
		spriteOmbraRuotaDisattivata.color = new Color (spriteOmbraRuotaDisattivata.color.r, 
													   spriteOmbraRuotaDisattivata.color.g, 
													   spriteOmbraRuotaDisattivata.color.b, 
													   0f);
		giftView.SetOrderInLayer (GIFT_TO_GRANT_SORTING_ORDER_ABOVE_PARTICLE);
		giftView.ToggleBaglioreState (ToggleState.ON);
		// Outer pallini are lifted above the wheel shadow; ResetGiftAnimationStuff restores their
		// default order.
		SetPalliniEsterniOrderInLayer (SORTING_ORDER_ABOVE_OMBRA_WHEEL);

		// Doubles the gift transform's local scale; the result becomes the target scale of the
		// booster image.
		Vector3 bigBoosterImageScale = new Vector3 (giftView.transform.localScale.x * GIFT_SCALE_PERC,
													giftView.transform.localScale.y * GIFT_SCALE_PERC,
													giftView.transform.localScale.z * GIFT_SCALE_PERC);

		// Moving to the center, rotating to zero and both scale-ups run together over 1 s. The
		// shadow fade is inserted at 0.5 s and the glow scale-in at 0.6 s, each lasting 0.5 s.
		DOTween.Sequence ()
			.Append (giftView.transform.DOMove (centerPh.transform.position, GRANT_GIFT_ANIMATION_TIME))
			.SetEase (Ease.OutQuad)
			.Join (giftView.transform.DORotate (Vector3.zero, GRANT_GIFT_ANIMATION_TIME))
			.Join (giftView.boosterImage.transform.DOScale (bigBoosterImageScale, GRANT_GIFT_ANIMATION_TIME).SetEase(Ease.InBack))
			.Join (giftView.bagliore.transform.DOScale (Vector3.one, GRANT_GIFT_ANIMATION_TIME).SetEase(Ease.InBack))
			.Insert (GRANT_GIFT_ANIMATION_TIME * OMBRA_RUOTA_START_FADE_IN_TIME_PERC, spriteOmbraRuotaDisattivata.DOFade (ombraRuotaDefaultColor.a, OMBRA_RUOTA_FADE_IN_DURATION))
			.Insert (GRANT_GIFT_ANIMATION_TIME * BAGLIORE_START_SCALE_IN_TIME_PERC, baglioreGiftGO.transform.DOScale (Vector3.one, BAGLIORE_GIFT_SCALE_IN_DURATION));

		// Fires at 1 s × 0.5 = 0.5 s, halfway through the move to the center.
		SuperInvoke.Run (() =>
		{
			grantGiftParticleSystem.Play ();
			playSoundFxDddSignal.Dispatch ("LiftLives");
		}, GRANT_GIFT_ANIMATION_TIME * SOUND_AND_PARTICLE_TIME_PERC);

		// At 0.5 + 2 = 2.5 s the gift starts idling, the claim button appears and the claim signal
		// grants the gift, before the player taps claim.
		SuperInvoke.Run (() => 
		{
			giftView.ToggleAnimatorState(ToggleState.ON);
			SetWheelGraphicState(WheelGraphicState.WaitForClaim);
			claimWheelGiftSignal.Dispatch (giftToGrant);
		}, GRANT_GIFT_ANIMATION_TIME * SOUND_AND_PARTICLE_TIME_PERC + SHOW_CLAIM_BUTTON_AFTER_PATRICLE_TIME);
	}

	/// <summary>
	/// Runs when the panel animator finishes exiting. The gift reset happens only if a gift was
	/// chosen since the last exit.
	/// </summary>
	private void OnPanelExitFromScene()
	{
		if(isThereGift)
		{
			isThereGift = false;
			ResetGiftAnimationStuff ();
		}

		// Cancels any pending brake and returns the wheel to the angle it had at Awake, with zero
		// speed.
		wheelRotator.StopAndResetInitialRotation ();
	}

	private void GrabGiftViews()
	{
		WheelGiftView[] giftViews = giftsPH.GetComponentsInChildren<WheelGiftView> ();
		foreach(var giftView in giftViews)
		{
			giftViewsTable.Add (giftView.GetIdWheelGift (), giftView);
		}
	}

	private void SetWheelGifts(IList<IDWheelGift> wheelGifts)
	{
		for (int i = 0; i < wheelGifts.Count; i++) 
		{
			if (!giftViewsTable.ContainsKey (wheelGifts [i])) 
			{
				throw new Exception ("Invalid wheel settins. Gifts in model are differet from gifts in view");
			}
		}
	}

	/// <summary>
	/// Every case sets the background height and all seven toggled objects, so the result does not
	/// depend on the previous state.
	/// </summary>
	private void SetWheelGraphicState(WheelGraphicState wheelGraphicState)
	{
		switch (wheelGraphicState) {
		case WheelGraphicState.Locked:
			{
				panelBackgroundStreatcher.SetBackgroundHeight (PANEL_BACKGROUND_MINIMIZED_HEIGHT);
				spinButtonGO.SetActive (false);
				deactivatedSpinButtonGO.SetActive (false);
				claimButtonGO.SetActive (false);
				ombraRuotaDisattivataGO.SetActive (true);
				spinNotAvailableText.SetActive (false);
				trippyWheelLockedText.SetActive (true);
				baglioreGiftGO.SetActive (false);
				break;
			}

		case WheelGraphicState.SpinAvailable:
			{
				panelBackgroundStreatcher.SetBackgroundHeight (PANEL_BACKGROUND_MAXIMIZED_HEIGHT);
				spinButtonGO.SetActive (false);
				deactivatedSpinButtonGO.SetActive (true);
				claimButtonGO.SetActive (false);
				ombraRuotaDisattivataGO.SetActive (false);
				spinNotAvailableText.SetActive (false);
				trippyWheelLockedText.SetActive (false);
				baglioreGiftGO.SetActive (false);

				// The real spin button replaces the deactivated one 0.12 s after the initial 1.2 s
				// acceleration ends.
				SuperInvoke.Run (() => {
					spinButtonGO.SetActive (true);
					deactivatedSpinButtonGO.SetActive (false);
				}, INITIAL_ACCELERATION_TIME + 0.12f);
				break;
			}

		case WheelGraphicState.SpinNotAvailable:
			{
				panelBackgroundStreatcher.SetBackgroundHeight (PANEL_BACKGROUND_MAXIMIZED_HEIGHT);
				spinButtonGO.SetActive (false);
				deactivatedSpinButtonGO.SetActive (true);
				claimButtonGO.SetActive (false);
				ombraRuotaDisattivataGO.SetActive (true);
				spinNotAvailableText.SetActive (true);
				trippyWheelLockedText.SetActive (false);
				baglioreGiftGO.SetActive (false);
				break;
			}

		case WheelGraphicState.Spinning:
			{
				panelBackgroundStreatcher.SetBackgroundHeight (PANEL_BACKGROUND_MAXIMIZED_HEIGHT);
				spinButtonGO.SetActive (false);
				deactivatedSpinButtonGO.SetActive (true);
				claimButtonGO.SetActive (false);
				ombraRuotaDisattivataGO.SetActive (false);
				spinNotAvailableText.SetActive (false);
				trippyWheelLockedText.SetActive (false);
				baglioreGiftGO.SetActive (false);
				// Touch is turned off here and turned back on only by WaitForClaim.
				toggleTouch4PFastSignal.Dispatch (ToggleState.OFF);
				break;
			}

		case WheelGraphicState.GiftAnimation:
			{
				panelBackgroundStreatcher.SetBackgroundHeight (PANEL_BACKGROUND_MAXIMIZED_HEIGHT);
				spinButtonGO.SetActive (false);
				deactivatedSpinButtonGO.SetActive (true);
				claimButtonGO.SetActive (false);
				ombraRuotaDisattivataGO.SetActive (true);
				spinNotAvailableText.SetActive (false);
				trippyWheelLockedText.SetActive (false);
				baglioreGiftGO.SetActive (true);
				break;
			}

		case WheelGraphicState.WaitForClaim:
			{
				panelBackgroundStreatcher.SetBackgroundHeight (PANEL_BACKGROUND_MAXIMIZED_HEIGHT);
				spinButtonGO.SetActive (false);
				deactivatedSpinButtonGO.SetActive (false);
				claimButtonGO.SetActive (true);
				ombraRuotaDisattivataGO.SetActive (true);
				spinNotAvailableText.SetActive (false);
				trippyWheelLockedText.SetActive (false);
				baglioreGiftGO.SetActive (true);
				toggleTouch4PFastSignal.Dispatch (ToggleState.ON);
				break;
			}
		}
	}

	private void SetPalliniEsterniOrderInLayer(int orderInLayer)
	{
		for (int i = 0; i < palliniWheel.Length; i++) 
		{
			palliniWheel[i].SetOrderInLayer (orderInLayer);
		}
	}

	private void SetPalliniEsterniDefaultOrderInLayer()
	{
		for (int i = 0; i < palliniWheel.Length; i++) 
		{
			palliniWheel[i].SetDefaultOrderInLayer ();
		}
	}

	/// <summary>
	/// Undoes what WheelStopped changed. It reads giftToGrant, so it must run before another gift
	/// is chosen. Position and rotation go back to zero in local space.
	/// </summary>
	private void ResetGiftAnimationStuff()
	{
		baglioreGiftGO.transform.localScale = Vector3.zero;

		WheelGiftView giftView = giftViewsTable [giftToGrant];
		giftView.boosterImage.transform.localScale = Vector3.one;
		giftView.transform.localPosition = Vector3.zero;
		giftView.transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
		giftView.SetDefaultOrderInLayer ();
		giftView.ToggleAnimatorState (ToggleState.OFF);
		giftView.ToggleBaglioreState (ToggleState.OFF);

		SetPalliniEsterniDefaultOrderInLayer ();
	}

	//States
	private enum WheelGraphicState
	{
		Locked = 0,
		SpinNotAvailable = 1,
		SpinAvailable = 2,
		Spinning = 3,
		GiftAnimation = 4,
		WaitForClaim = 5
	}
}
