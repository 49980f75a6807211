/*
 * Turns player interaction on or off for a list of gameplay elements, using a different means for
 * each kind. The booster place switches its raycaster, buy buttons and spawned MTs, while the gate
 * switches dragging of its nume and MT. CESTINO, GUANTO and the boxes switch their 2D colliders,
 * and box changes are also reported through BoxColliderStateChangedDDDSignal. Elements with no
 * case in the switch are left as they are.
 */
using strange.extensions.command.impl;
using UnityEngine;
using UnityEngine.UI;
using ObreMex.SuperInvoke;

public class ToggleTouch4GPElementsCommand : Command {
	public ToggleTouch4GPElementsCommand() {
	}

	#region EXTERNAL_CLASSES

	[Inject]
	public GameplayElement[] gpElements { get; set; }

	[Inject]
	public ToggleState onOrOff { get; set; }

    [Inject]
	public BoxColliderStateChangedDDDSignal boxColliderStateChangedDddSignal { get; set; }

    #endregion

	public override void Execute()
	{
		foreach (GameplayElement element in gpElements)
		{
			switch (element)
			{
				case GameplayElement.UI_BOOSTER_PLACE:
					toggleTouch4UiInfBoosterPlace();
					break;
				case GameplayElement.GATE:
					toggleTouchNumeInGate();
					break;
				case GameplayElement.CESTINO:
				case GameplayElement.GUANTO:
					toggleColliders(element);
					break;
				case GameplayElement.Box1:
				case GameplayElement.Box2:
				case GameplayElement.Box3:
				case GameplayElement.Box4:
				case GameplayElement.Box5:
				case GameplayElement.Box6:
				case GameplayElement.Box7:
				case GameplayElement.Box8:
				case GameplayElement.Box9:
					toggleColliders(element);
                    // The cast keeps the element's underlying number, so each Box value must equal
                    // the IDBoxes value for the same box.
                    boxColliderStateChangedDddSignal.Dispatch((IDBoxes)element, onOrOff);
                    break;
			}
		}
	}

    /// <summary>
    /// Every Collider2D on the element and its active children gets the same enabled state;
    /// colliders on inactive children are not found and keep their state, and a missing scene
    /// object changes nothing.
    /// </summary>
    private void toggleColliders(GameplayElement gpElem) {
        GameObject gpElementGO = GPElementGOsFinder.GetGPElement(gpElem);
        if(gpElementGO != null){
            Collider2D[] collidersInElementsG0 = gpElementGO.GetComponentsInChildren<Collider2D>();
            foreach (Collider2D collider in collidersInElementsG0)
            {
                if (onOrOff == ToggleState.ON)
                {
                    collider.enabled = true;
                }
                else
                {
                    collider.enabled = false;
                }
            }
        }
    }

	/// <summary>
	/// The gate's colliders are left alone; only dragging of its nume and MT changes, and each only
	/// if present.
	/// </summary>
	private void toggleTouchNumeInGate()
	{
		FullNumeView fullNumeViewer = GPElementGOsFinder.GetGPElement(GameplayElement.GATE).GetComponentInChildren<FullNumeView>();
		if (fullNumeViewer != null)
		{
			if (onOrOff == ToggleState.ON)
			{
				fullNumeViewer.MakeMeDraggable();
			}
			else
			{
				fullNumeViewer.MakeMeNotDraggable();
			}
		}

        CommonMTBehavior commonMtBehaviorUnderGO = GPElementGOsFinder.GetGPElement(GameplayElement.GATE).GetComponentInChildren<CommonMTBehavior>();
        if (commonMtBehaviorUnderGO != null)
        {
            if (onOrOff == ToggleState.ON)
            {
                commonMtBehaviorUnderGO.MakeMeDraggable();
            }
            else
            {
                commonMtBehaviorUnderGO.MakeMeNotDraggable();
            }
        }
	}

	private void toggleTouch4UiInfBoosterPlace()
	{
        GameObject uiInfGO = GPElementGOsFinder.GetGPElement(GameplayElement.UI_BOOSTER_PLACE);
		bool booleanToggleState = onOrOff == ToggleState.ON;
        // Only the first GraphicRaycaster found under the booster place is switched; it decides
        // whether that UI receives pointer events.
        uiInfGO.GetComponentInChildren<GraphicRaycaster>().enabled = booleanToggleState;

        toggleMtBuyButton(uiInfGO, booleanToggleState);

        // Spawned MTs are looked up when the 0.2 delay ends, so the search covers whichever MTs
        // sit under the place at that moment, not at dispatch.
        SuperInvoke.Run(() => {
            disableSpawnedMTsDelayed(uiInfGO, booleanToggleState);
        }, 0.2f);
	}

	private void disableSpawnedMTsDelayed(GameObject uiInfGO, bool enableIt) {
		CommonMTBehavior[] mTsSpawnedInUiInfPlace = uiInfGO.GetComponentsInChildren<CommonMTBehavior>();
		foreach (CommonMTBehavior mtSpawned in mTsSpawnedInUiInfPlace)
		{
			if (enableIt)
			{
				mtSpawned.MakeMeDraggable();
			}
			else
			{
				mtSpawned.MakeMeNotDraggable();
			}
		}
	}

    private void toggleMtBuyButton(GameObject uiInfGo, bool enableIt) {
        MTButtonInGPView[] mtButtonsInGameplay = uiInfGo.GetComponentsInChildren<MTButtonInGPView>();
        foreach (MTButtonInGPView mtButt in mtButtonsInGameplay)
        {
            mtButt.GetComponent<Button>().enabled = enableIt;
        }
    }
}
