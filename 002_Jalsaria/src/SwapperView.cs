/*
 * The swapper tool on screen. After a valid use, moveToSwap attaches the tool to the nume in the
 * hit box and makes that nume draggable. While it is dragged, the closest valid full box is
 * highlighted. swapTheOtherNume moves the other box's nume back to the starting box and destroys
 * the tool. OnDespawned restores the collider, sorting layer, animator and highlight tracking for
 * the next use.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class SwapperView : View
{
	/// <summary>
	/// One value, 0.11 seconds, sets both the animation lock and the transfer time, so the two end
	/// together.
	/// </summary>
	private const float TIME_4_MOVING_SWAPPING_NUME = 0.11f;

	public CommonMTBehavior commonMtBehavior;
	private FullNumeView numesToBeSwapped;
	private BoxView prevBoxCollided;
	private DragElement numeDragElement;

	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDddSignal{ get; set; }
	[Inject]
	public DeHighlightAllBoxesDDDSignal deHighlightAllBoxesDDDSignal { get; set; }
	
	public void init ()
	{
		this.commonMtBehavior.IdMagicTool = IDMagicTools.SWAPPER;
		numeDragElement = GetComponent<DragElement> ();
	}

	protected override void Awake()
	{
		base.Awake();
		this.commonMtBehavior = GetComponent<CommonMTBehavior>();
	}
	
	public void moveToSwap()
	{
		// The tool's own collider is turned off so it stops hitting boxes while it rides on the
		// nume.
		this.GetComponent<Collider2D>().enabled = false;
		
		this.numesToBeSwapped = this.commonMtBehavior.GetFullNumeViewOfNumeLastBoxCollided();
		// From here on, the drag element belongs to the nume being swapped, not to the tool.
		numeDragElement = numesToBeSwapped.GetComponent<DragElement>();
		this.numesToBeSwapped.numeBehaviorState = NumeMovingStates.TO_BE_SWAPPED;
		this.numesToBeSwapped.MakeMeDraggable();
		// Parenting to the nume makes the tool follow it during the drag, 7.5 units above it.
		this.transform.SetParent(numesToBeSwapped.transform);
		this.transform.localPosition = numesToBeSwapped.transform.localPosition + new Vector3 (0, 7.5f, 0);
		this.commonMtBehavior.disableBackgroundParticle();
		this.commonMtBehavior.ChangeSortingLayer("Numes", -500);
		
		// These listeners are removed in swapTheOtherNume, so each use must end there or they stay
		// attached to the nume.
		this.numeDragElement.dragStartSignal.AddListener(this.OnDragStartNume);
		this.numeDragElement.dragEndSignal.AddListener(this.OnDragEndNume);
		this.numeDragElement.dragSignal.AddListener(this.OnDragNume);
		
		this.commonMtBehavior.TriggerMTUsedAnimation();
	}

	public void swapTheOtherNume(Transform arrivingNumeBoxPosition)
	{
        // Waller is told the swap animation has started, and SuperInvoke reports its end after the
        // same 0.11 seconds used for the transfer.
        Waller.AnimationStarted(IDAnimations.MT9_SWAPPER_WHOLE_PROCESS);
        SuperInvoke.Run(() => { Waller.AnimationEnded(IDAnimations.MT9_SWAPPER_WHOLE_PROCESS); }, TIME_4_MOVING_SWAPPING_NUME);

		playSoundFxDddSignal.Dispatch("SwapperSwapNumes");
		
		// BASTA SPOSTARE IL GO - no job required
		FullNumeMediator arrivingBoxNumeMediator = arrivingNumeBoxPosition.GetComponentInChildren<FullNumeMediator>();
		// The last box the tool hit is the starting box, which receives the other nume.
		Transform startingNumeBoxPosition = this.commonMtBehavior.lastGOCollided.transform;
		arrivingBoxNumeMediator.transferTheNumeVisually(startingNumeBoxPosition, TIME_4_MOVING_SWAPPING_NUME);

		deHighlightAllBoxesDDDSignal.Dispatch();
		numeDragElement.dragStartSignal.RemoveListener(this.OnDragStartNume);
		numeDragElement.dragEndSignal.RemoveListener(this.OnDragEndNume);
		numeDragElement.dragSignal.RemoveListener(this.OnDragNume);
		this.commonMtBehavior.DestroyTheMt();
	}

	private void OnDragStartNume()
	{
		commonMtBehavior.ChangeSortingLayer("Dragging Element", -500);
	}
	
	private void OnDragEndNume()
	{
		commonMtBehavior.ChangeSortingLayer("Numes", -500);		
	}	
	
	private void OnDragNume()
	{
		// Finds box colliders within radius 2.5 of the dragged nume, using layer mask 256.
		Collider2D[] boxColliders = Physics2D.OverlapCircleAll(numesToBeSwapped.transform.position, 2.5f, 256);
		BoxView closestCollidedValidBox = null;
		if(boxColliders.Length > 0) 
		{
			closestCollidedValidBox = GetClosestCollidedValidBox(boxColliders);
		}
		
		// Highlights change only when the closest box changes: everything is cleared first, then
		// the new box is lit. Null means no valid box is near.
		if (closestCollidedValidBox != prevBoxCollided)
		{
			prevBoxCollided = closestCollidedValidBox;
			deHighlightAllBoxesDDDSignal.Dispatch ();
			if (closestCollidedValidBox != null)
			{
				closestCollidedValidBox.GethiHighlighter ().Highlight ();
			}
		}
	}
	
	private void OnDespawned ()
	{
		GetComponent<Collider2D>().enabled = true;
		this.commonMtBehavior.ChangeSortingLayer("MagicBalls");
		this.commonMtBehavior.enableMasterAnimator();
		
		// Reset so the first drag of the next use always refreshes the highlight.
		this.prevBoxCollided = null;
	}
	
	private BoxView GetClosestCollidedValidBox(Collider2D[] boxColliders)
	{
		BoxView closestCollidedValidBox = null;
		float minDistance = float.MaxValue;
		// The origin box is the BoxView above the tool, which is the box of the nume being
		// dragged.
		string idBoxOrigin = GetComponentInParent<BoxView>().name;
		for (int i = 0; i < boxColliders.Length; i++)
		{
			Collider2D boxCollider = boxColliders[i];
			
			BoxView boxViewCollided = boxCollider.GetComponent<BoxView>();
			// A candidate must be another box, full, and not visually frozen; colliders without a
			// BoxView are not expected on the searched layer.
			if (boxViewCollided.name != idBoxOrigin && boxViewCollided.isFull && !boxViewCollided.isVisuallyFreezed)
			{
				// Distance is measured from the tool, which stays 7.5 units above the nume, and
				// the nearest box wins; null is returned if none pass the checks.
				float boxDistance = Vector2.Distance(this.transform.position, boxViewCollided.transform.position);
				if (boxDistance < minDistance)
				{
					minDistance = boxDistance;
					closestCollidedValidBox = boxViewCollided;
				}
			}
			
		}
		return closestCollidedValidBox;
	}
}
