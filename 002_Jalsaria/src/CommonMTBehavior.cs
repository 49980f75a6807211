/*
 * Drives a draggable magic tool on the board. While it is dragged, it probes a circle of radius 14
 * for boxes, gates and shop elements, and lights up targets through injected signals. On release
 * it either hands a filled MovingMT_TO to mtColliderHubberSignal or tweens back to its holder.
 * OnSpawned must run before any drag, because it stores the pool, the holder and the drag
 * listeners that DestroyTheMt later removes. Shopped tools also scale on touch through static
 * EasyTouch events, which MakeMeDraggable adds and MakeMeNotDraggable or DestroyTheMt remove.
 */
using UnityEngine;
using PathologicalGames;
using DG.Tweening;
using HedgehogTeam.EasyTouch;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;


public class CommonMTBehavior : View, IBoardDraggableElement
{
	
	/// <summary>
	/// Shown only while the tool hovers a box or gate holding a FullNumeView, and stopped on every
	/// highlight change, release and return.
	/// </summary>
	public ParticleSystem backgroundParticle;

	bool gateUsage;

	/// <summary>
	/// Reset to FromGate on each spawn. It becomes shopped in SetAsShopped and guantone in
	/// Guantala, and it picks the sorting layer, the animations and the return target.
	/// </summary>
	public MoveOrigin mtOrigin;
	/// <summary>
	/// True only after UseAsBossPower, until the next spawn resets it.
	/// </summary>
	bool isBossPower;
	Vector3 guantoPositionForMT;
	/// <summary>
	/// Holder captured at spawn, the target of BackToParentPosition for tools that are not
	/// guantone.
	/// </summary>
	Transform parentPH;
	GameObject gateGO;

	MeshRenderer[] childMeshRenderers;

	Transform mtFirstPhChild;

	CollideManager collideManager;
	/// <summary>
	/// Every probe in this class uses this mask with radius 14, so a change to one probe should be
	/// made to all of them.
	/// </summary>
	int layerMaskToCollideWith;
	internal GameObject lastGOCollided;

	public Signal iCollidedWithBox;
	public Signal iCollidedWithGate;

	/// <summary>
	/// Created once in Awake and refilled before each dispatch, so every listener of
	/// mtColliderHubberSignal receives this same instance.
	/// </summary>
	public MovingMT_TO movingMtTo;

	/// <summary>
	/// Highlights are rebuilt only when the hit differs from this one. It is cleared on spawn so
	/// the first drag frame compares against null.
	/// </summary>
	GameObject prevCollidedForHighlight;

	Animator childrenAnimator;
	Animator masterAnimator;
	int useMTTrigger;

	[Inject]
	public HighLightTargetBoxesBoxesDDDSignal highLightTargetBoxesBoxesDddSignal {get;set;}

	[Inject]
	public DeHighlightAllBoxesDDDSignal deHighlightAllBoxesDddSignal {get;set;}

	[Inject]
	public HighlightNumeInGateDDDSignal highlightNumeInGateDddSignal {get;set;}

	[Inject]
	public DeHighlightNumeInGateDDDSignal deHighlightNumeInGateDddSignal {get;set;}

	[Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

	//Linking for PathologigalGames spawning
	[HideInInspector]
	public DragElement dragger;
	private SpawnPool mySpawnPool;

	[Inject]
	public MTColliderHubberSignal mtColliderHubberSignal {get;set;}

	public IDMagicTools IdMagicTool {get;set;}

	public bool IsBeingDragged
	{
		get { return isBeingDragged; }
	}

	bool isBeingDragged = false;
	float dragStartTime;
	/// <summary>
	/// Non-null only while the touch handlers are subscribed, which gates ScaleMT and
	/// RevertScaleMT.
	/// </summary>
	GameObject thisGameObject;

	/// <summary>
	/// Pairs press and release, so the grow sequence starts once per press and the shrink follows
	/// only a grow.
	/// </summary>
	bool scaledUp;

	Sequence dotweenSequence;

	/// <summary>
	/// Runs once per instance, while pooled reuse calls only OnSpawned, so state that must be reset
	/// on each spawn belongs there.
	/// </summary>
	protected override void Awake()
	{
		iCollidedWithBox = new Signal();
		iCollidedWithGate = new Signal();
		collideManager = GetComponent<CollideManager>();
		layerMaskToCollideWith = 10496;

		masterAnimator = GetComponent<Animator>();
		childrenAnimator = GetComponentInChildren<Animator>();
		childMeshRenderers = GetComponentsInChildren<MeshRenderer>();

		movingMtTo = new MovingMT_TO();

		isBeingDragged = false;

		mtFirstPhChild = transform.GetChild(0); 
	}
		
	/// <summary>
	/// Called by the SpawnPool on each spawn. It re-adds the drag listeners that DestroyTheMt
	/// removed and sets the child to the 0.7 rest scale the touch tweens return to.
	/// </summary>
	void OnSpawned(SpawnPool spawnPool)
	{
		mySpawnPool = spawnPool;
		InitializeInternalStateVars();

		prevCollidedForHighlight = null;

		SubscribeToDragEvents();

		if(!isItShopped())
		{
			masterAnimator.Play(Animator.StringToHash("Spawn"));
		}
		mtFirstPhChild.localScale = new Vector3(0.7f, 0.70f);

		disableBackgroundParticle();
	}

	private static readonly Vector2 stableMT_Scale = new Vector2(1.0f, 1.0f);
	void OnDespawned()
	{
		transform.localScale = stableMT_Scale;
	}

	void InitializeInternalStateVars()
	{
		parentPH = transform.parent.transform;
		mtOrigin = MoveOrigin.FromGate;
		isBossPower = false;

		useMTTrigger = Animator.StringToHash("Use");
	}
		
	void SubscribeToDragEvents()
	{
		dragger = GetComponent<DragElement>();
		dragger.enabled = true;
		dragger.dragStartSignal.AddListener(OnDragStarted);
		dragger.dragSignal.AddListener(OnDragOperations);
		dragger.dragEndSignal.AddListener(OnDragEnded);
	}

	void UnsubscribeToDragEvents()
	{
		dragger.enabled = false;
		dragger.dragStartSignal.RemoveListener(OnDragStarted);
		dragger.dragSignal.RemoveListener(OnDragOperations);
		dragger.dragEndSignal.RemoveListener(OnDragEnded);
	}

	/// <summary>
	/// The start time feeds the fast boxing duration check. Renderers stay on Dragging Element
	/// until ReturnToInitialSL restores them.
	/// </summary>
	void OnDragStarted()
	{
		dragStartTime = Time.time;
		isBeingDragged = true;
		if(isItShopped())
		{
			enableMasterAnimator();
			masterAnimator.Play(Animator.StringToHash("Idle"));
		}

		ChangeSortingLayer("Dragging Element");
	}

	/// <summary>
	/// Example: moving from box A onto box B clears all highlights, dispatches B's targets for this
	/// tool id, and lights the particle if B holds a FullNumeView; staying on B does nothing more.
	/// A non-box hit counts only for tools GateUsableMagicTools accepts.
	/// </summary>
	void OnDragOperations()
	{
		GameObject currentCollidedGO;
		collideManager.hasCollidedCircle(transform.position, 14f, layerMaskToCollideWith, out currentCollidedGO);
		if(prevCollidedForHighlight != currentCollidedGO)
		{
			//Disabling all Highlights....
			deHighlightAllBoxesDddSignal.Dispatch();
			deHighlightNumeInGateDddSignal.Dispatch();
			disableBackgroundParticle();

			//Highlight what is going to be highlighted....
			if(currentCollidedGO != null)
			{
				if(currentCollidedGO.CompareTag("Box"))
				{
					IDBoxes idBox = GONamesBijector.getIDBoxFromBoxGOName(currentCollidedGO.name);
					highLightTargetBoxesBoxesDddSignal.Dispatch(this.IdMagicTool, idBox);
					if(IsCollidingWithNumeInBox(currentCollidedGO))
					{
						enableBackgroundParticle();
					}
				}
				else if(GateUsableMagicTools.IsGateUsable(IdMagicTool))
				{
					if(IsCollidingWithNumeInGate(currentCollidedGO))
					{
						highlightNumeInGateDddSignal.Dispatch();
						enableBackgroundParticle();
					}
				}
			}
			prevCollidedForHighlight = currentCollidedGO;
		}
	}

	/// <summary>
	/// The order matters. A hit on Cestino, Guanto or their buy buttons wins, then fast boxing is
	/// tried with the drag duration, then any other hit is dispatched. Only when nothing is hit and
	/// fast boxing does not apply does the tool return.
	/// </summary>
	void OnDragEnded()
	{
		isBeingDragged = false;

		float dragDuration = Time.time - dragStartTime;
		bool meAttractedInBoard = CheckCollitions();

		if (meAttractedInBoard && IsCollidingWithAddyElem())
		{
			collectMtTOValues();
			mtColliderHubberSignal.Dispatch(movingMtTo);
		}
		else 
		{
			GameObject fastBoxCollidingGO;
			if (FastBoxingManager.DiscoverFastBoxing(gameObject, out fastBoxCollidingGO, dragDuration, true))
			{
				
				FastBoxingManager.ExecuteFastBoxingLerp( gameObject, fastBoxCollidingGO, () => {
					// Sets the fast boxing target first, because the release probe may not have
					// hit it.
					lastGOCollided = fastBoxCollidingGO;
					collectMtTOValues();
					mtColliderHubberSignal.Dispatch(movingMtTo);
				});
			} 
			else if (meAttractedInBoard)
			{
				collectMtTOValues();
				mtColliderHubberSignal.Dispatch(movingMtTo);
			} 
			else {
				BackToParentPosition ();
			}
		}
			
		// Runs after every branch, so no highlight or particle outlives the release.
		disableBackgroundParticle();
		deHighlightAllBoxesDddSignal.Dispatch();
		deHighlightNumeInGateDddSignal.Dispatch();
	}

	/// <summary>
	/// Pair each call with MakeMeNotDraggable or DestroyTheMt, so the static EasyTouch events stop
	/// reaching a pooled tool.
	/// </summary>
	public void MakeMeDraggable()
	{
		dragger.enabled = true;
		SubscribeToTouchEvents ();
	}

	public void MakeMeNotDraggable()
	{
		dragger.enabled = false;
		UnsubsribeToTouchEvents ();
	}

	void SubscribeToTouchEvents()
	{
		thisGameObject = gameObject;
		EasyTouch.On_TouchDown += ScaleMT;
		EasyTouch.On_TouchUp += RevertScaleMT;
	}

	void UnsubsribeToTouchEvents()
	{
		EasyTouch.On_TouchDown -= ScaleMT;
		EasyTouch.On_TouchUp -= RevertScaleMT;
		thisGameObject = null;
	}

	void ScaleMT(Gesture gesture)
	{
		// The press grows the child to 0.9, dips to 0.75 and settles at 0.825 over 0.18 seconds.
		if (thisGameObject!= null && gesture.pickedObject == this.gameObject && !scaledUp) {
			scaledUp = true;

			dotweenSequence = DOTween.Sequence()
			.Append (mtFirstPhChild.DOScale (new Vector2 (0.9f, 0.9f), 0.1f))
				.Append (mtFirstPhChild.DOScale (new Vector2 (0.75f, 0.75f), 0.05f))
				.Append (mtFirstPhChild.DOScale (new Vector2 (0.825f, 0.825f), 0.03f));
		}


	}
	void RevertScaleMT(Gesture gesture)
	{
		if (thisGameObject!= null && gesture.pickedObject == this.gameObject && scaledUp) {
			scaledUp = false;

			// Jumps the press sequence to its end so it does not keep tweening against the 0.7
			// shrink.
			dotweenSequence.Complete ();
			mtFirstPhChild.DOScale (new Vector2 (0.7f, 0.7f), 0.1f);
		}

	}


	public void ChangeSortingLayer(string sortingLayer)
	{
		for (int i = 0; i < childMeshRenderers.Length; i++) {
			childMeshRenderers [i].sortingLayerName = sortingLayer;
		}
	}

	public void ChangeSortingLayer (int sortingLayer)
	{
		for (int i = 0; i < childMeshRenderers.Length; i++) {
			childMeshRenderers [i].sortingLayerID = sortingLayer;
		}
	}

	public void ChangeSortingLayer (string sortingLayer, int order)
	{
		for (int i = 0; i < childMeshRenderers.Length; i++) {
			childMeshRenderers [i].sortingLayerName = sortingLayer;
			childMeshRenderers [i].sortingOrder = order;
		}
	}

	/// <summary>
	/// Used as a tween completion callback, so the layer drops back only once the tool has arrived.
	/// </summary>
	void ReturnToInitialSL()
	{
		if(isItShopped())
		{
			ChangeSortingLayer("AboveUI");
		} else 
		{
			ChangeSortingLayer("MagicBalls");
		}
	}

	bool IsCollidingWithNumeInGate(GameObject currentCollidedGO)
	{
		return currentCollidedGO.CompareTag("Gate") && currentCollidedGO.GetComponentInChildren<FullNumeView>() != null;
	}

	bool IsCollidingWithNumeInBox(GameObject currentCollidedGO)
	{
		return currentCollidedGO.CompareTag("Box") && currentCollidedGO.GetComponentInChildren<FullNumeView>() != null;
	}

	bool CheckCollitions()
	{
		var isDraggedT = collideManager.hasCollidedCircle(transform.position, 14f, layerMaskToCollideWith, out lastGOCollided);

		return isDraggedT;
	}

	/// <summary>
	/// Reads tags on lastGOCollided, so call it only after a probe that hit something.
	/// </summary>
	bool IsCollidingWithAddyElem()
	{
		bool isUsingMall = 
			lastGOCollided.CompareTag("Cestino") || 
			lastGOCollided.CompareTag("Guanto") ||
			lastGOCollided.CompareTag("GuantoBuyButton") ||
			lastGOCollided.CompareTag("CestinoBuyButton") ;
		return isUsingMall;

	}



	public FullNumeView GetFullNumeViewOfNumeLastBoxCollided()
	{
		return lastGOCollided.GetComponentInChildren<FullNumeView> ();
	}


	public void collidedWithBoxMethod ()
	{
		iCollidedWithBox.Dispatch ();
	}

	public void collidedWithGateMethod ()
	{
		iCollidedWithGate.Dispatch ();

	}

	/// <summary>
	/// Probes at the tool's current position without a drag; with no hit, nothing is dispatched.
	/// </summary>
	public void UseAsBossPower()
	{
		isBossPower = true;
		UseAsCharacterPower();
	}

	void UseAsCharacterPower()
	{
		var hasCollided = collideManager.hasCollidedCircle(transform.position, 14f, 
			layerMaskToCollideWith, out lastGOCollided);
		if (hasCollided) {
			collectMtTOValues ();
			mtColliderHubberSignal.Dispatch (movingMtTo);
		}
	}

	/// <summary>
	/// Call only once lastGOCollided holds this release's target.
	/// </summary>
	public void collectMtTOValues()
	{
		movingMtTo.StartingGO = transform.parent.gameObject;
		movingMtTo.ArrivingGO = lastGOCollided;
		movingMtTo.MoveOrigin = mtOrigin;
		movingMtTo.CommonMTBehavior = this;

		movingMtTo.GateUsage = gateUsage;
		movingMtTo.IsBossPower = isBossPower;
	}

	public void Cestinala()
	{
		ReturnToInitialSL();
		DestroyTheMt();

	}

	/// <summary>
	/// Example: a hit object at (2, 1) sends the tool to (1.5, 4.5) in 0.1 seconds.
	/// BackToParentPosition reuses this offset for guantone tools.
	/// </summary>
	public void Guantala()
	{
		mtOrigin = MoveOrigin.guantone;
		guantoPositionForMT = new Vector3(lastGOCollided.transform.position.x -0.5f , lastGOCollided.transform.position.y + 3.5f);
		transform.DOMove(guantoPositionForMT, 0.1f).OnComplete(ReturnToInitialSL);

		lastGOCollided.GetComponent<ElementInGuantoPutter>().Guantami(this.transform);

	}

	/// <summary>
	/// Afterwards drags play Idle, returns play Dummy, ReturnToInitialSL picks AboveUI, and
	/// DestroyTheMt removes the touch handlers added here.
	/// </summary>
	public void SetAsShopped()
	{
		masterAnimator.SetTrigger("Dummy");
		transform.localScale = Vector3.one;
		ChangeSortingLayer("AboveUI");
		mtOrigin = MoveOrigin.shopped;
		MakeMeDraggable();
	}

	bool isItShopped()
	{
		return mtOrigin == MoveOrigin.shopped;
	}

	public void disableSprites()
	{
		for (int i = 0; i < childMeshRenderers.Length; i++) {
			childMeshRenderers [i].enabled = false;
		}
	}

	public void disableBackgroundParticle()
	{
		backgroundParticle.Stop (true);
		backgroundParticle.gameObject.SetActive (false);

	}

	public void enableBackgroundParticle()
	{
		backgroundParticle.gameObject.SetActive (true);
		backgroundParticle.Play (true);

	
	}

	public void disableMasterAnimator()
	{
		masterAnimator.enabled = false;
	}

	public void enableMasterAnimator()
	{
		masterAnimator.enabled = true;
	}

	public void TriggerMTUsedAnimation()
	{
		childrenAnimator.SetTrigger (useMTTrigger);
	}

	public void SetGateUsage(bool setUsability)
	{
		gateUsage = setUsability;
	}

	/// <summary>
	/// Guantone tools go 0.5 left and 3.5 above their current parent. Other tools tween to the
	/// holder captured at spawn, with DOTween snapping to whole values. Both restore the sorting
	/// layer on arrival.
	/// </summary>
	public void BackToParentPosition()
	{
		isBeingDragged = false;

		PlaySoundFxDddSignal.Dispatch ("MTBackToParent");

		disableBackgroundParticle();
		if(isItShopped())
		{
			masterAnimator.Play(Animator.StringToHash("Dummy"));
		}

		if (mtOrigin == MoveOrigin.guantone) {
			guantoPositionForMT = new Vector3 (transform.parent.position.x - 0.5f, transform.parent.position.y +3.5f);
			transform.DOMove (guantoPositionForMT, 0.2f).OnComplete (ReturnToInitialSL);
		} else {
			transform.DOMove (parentPH.transform.position, 0.2f, true).OnComplete (ReturnToInitialSL);
		}
	}

	/// <summary>
	/// Drag listeners come off before despawning because OnSpawned adds them again on reuse.
	/// </summary>
	public void DestroyTheMt()
	{
		//I unregister in order to revert this all back in state.
		UnsubscribeToDragEvents();
		if(isItShopped())
		{
			UnsubsribeToTouchEvents();
		}
		//Pathological Despawning
		mySpawnPool.Despawn(transform,mySpawnPool.transform);

	}
}
