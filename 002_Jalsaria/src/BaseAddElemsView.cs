/*
 * Shows a booster slot's count under a placeholder and drives the slot's collider, animator
 * triggers, use particles and shop button. The count appears as digit objects, or as a plus sign
 * when it is zero. `init` must run before anything else, because it fills the creator, collider
 * and animator fields that every other method uses. Each `SetBoosterQuantity` call first removes
 * what the previous call placed, using the remembered `theQuantity` and `prevNumberPH`.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class BaseAddElemsView : View {
    public GameObject boosterQuantityPH;
	public GameObject boosterShopButton;

	private CircleCollider2D boosterCollider;
	private Animator boosterAnimator;
    public ParticleSystem boosterUseParticleSystem;

    private NumberGOsCreator numberGOsCreator;
    private Transform prevNumberPH;
    /// <summary>
    /// -1 means nothing has been placed yet, so the first `Clear` does nothing.
    /// </summary>
    private const int INITIAL_DEFAULT_QNT = -1;
    private int theQuantity = INITIAL_DEFAULT_QNT;

    protected void init() {
        // The creator is found by scene object name, while the animator sits on this object's
        // parent.
        numberGOsCreator = GameObject.Find("NumberGOsCreator").GetComponent<NumberGOsCreator>();
		boosterCollider = GetComponentInChildren<CircleCollider2D>();
		boosterAnimator = transform.parent.GetComponent<Animator>();
    }

	public void SetBoosterQuantity(int quantity)  {

        Clear();

        Transform numberGOT;

        // A zero count shows a plus instead of the digit 0.
        if (quantity == 0) {
            numberGOT = PutPlusGo();
        } else {
            numberGOT = numberGOsCreator.CreateAndPutNumber(quantity, boosterQuantityPH.transform, "Quantity Layer", NumberGOsCreator.DigitColor.Blue);
        }

        // These are remembered so the next call's `Clear` knows what to remove and how.
        theQuantity = quantity;
        prevNumberPH = numberGOT;
	}

    private void Clear() {

        // A positive count returns its digits to the creator and destroys their holder. Any other
        // stored value except -1 is treated as the plus. Example: `SetBoosterQuantity(3)` then
        // `SetBoosterQuantity(0)` despawns the digits of 3, destroys their holder, and then places
        // the plus.
        if (theQuantity != INITIAL_DEFAULT_QNT) {
            if (theQuantity > 0) {
                numberGOsCreator.DespawnNumber(theQuantity, prevNumberPH);
                Destroy(prevNumberPH.gameObject);
            } else {
                numberGOsCreator.DespawnPlusAndCross(prevNumberPH);
            }
        }
    }

	public void toggleAvailability4P(ToggleState onOrOff) {
		// The collider always follows the state. The half or full animation runs only when the
		// count is above zero, so a slot showing the plus keeps its current look.
		boosterCollider.enabled = (onOrOff == ToggleState.Enable);

		if (theQuantity > 0) {
			if ((onOrOff == ToggleState.Enable)) {
				SetFullVisibility();
			} else {
				SetHalfVisibility();
			}
		}
	}

    public void useBoosterVisually() {
        boosterUseParticleSystem.Play();
    }

	public void SetHalfVisibility() {
		boosterAnimator.SetTrigger("ToHalf");
	}

	public void SetFullVisibility() {		
		boosterAnimator.SetTrigger("ToFull");
	}

	public void EnterInScene() {
		boosterAnimator.SetTrigger("EnterInScene");
	}

	public void ExitFromScene() {
		boosterAnimator.SetTrigger("ExitFromScene");
	}

	public void FeedbackTouchAnim() {
		boosterAnimator.SetTrigger("FeedbackTouch");
	}

	public void EnableShopButton() {
		boosterShopButton.SetActive(true);
	}

	public void DisableShopButton() {
		boosterShopButton.SetActive(false);
	}

    private Transform PutPlusGo() {

        // The plus is reparented to the placeholder, centred, and scaled to 2 on x and y.
        Transform plusGo = numberGOsCreator.GetPlusGo("Quantity Layer");
        plusGo.SetParent(boosterQuantityPH.transform);
        plusGo.localPosition = Vector2.zero;
        plusGo.localScale = new Vector3(2, 2);

        return plusGo;
    }

}
