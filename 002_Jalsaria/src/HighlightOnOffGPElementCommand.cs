/*
 * Raises chosen gameplay elements above everything else on screen, or drops them back, by
 * rewriting the sorting layer of their renderers; it runs once per dispatch with an element list
 * and an on/off flag. For multipliers, the Canvas sorting override and plate meshes change at once
 * and the factor meshes change after a short delay. The gate is handled entirely after a delay,
 * and it also lifts whichever nume or MT it holds, as gateModel reports. Elements with no matching
 * case are skipped.
 */
using strange.extensions.command.impl;
using UnityEngine;
using ObreMex.SuperInvoke;

public class HighlightOnOffGPElementCommand : Command {

	private const string GateGOImg_BG_PATHNAME = "GateGOImg_Anello/GateGOImg_BG";

	/// <summary>
	/// These are sorting layer IDs written to MeshRenderer.sortingLayerID. The first is the raised
	/// layer used when highlighting; the others are restored when turning off. Plates and the gate
	/// background get the second, a gate nume the third and a gate MT the fourth.
	/// </summary>
	private const int UP_OF_EVERYTHING_SL_ID = -414539773;
	private const int NEW_SL_4_GP_ELEM_ID = -717273311;
	private const int NEW_SLORDER_4_GP_ELEM_ID = -886827595;
	private const int LEVA_SLORDER_4_GP_ELEM_ID = 1601272119;
	/// <summary>
	/// Delay before a multiplier's factor meshes are raised, counted from when its plate is raised.
	/// </summary>
	private const float HIGHLIGHT_MULT_DELAY = 0.11f;

	public HighlightOnOffGPElementCommand() {
	}

	#region EXTERNAL_PARAMETERS

	[Inject]
	public GameplayElement[] gpElements { get; set; }

	[Inject]
    public bool onOff { get; set; }

    #endregion

	public override void Execute()
	{
		// Each element is handled on its own; an element listed twice is simply processed again.
		foreach (GameplayElement gpElem in gpElements)
		{
			switch (gpElem)
			{
				case GameplayElement.Box1:
				case GameplayElement.Box2:
				case GameplayElement.Box3:
				case GameplayElement.Box4:
				case GameplayElement.Box5:
				case GameplayElement.Box6:
				case GameplayElement.Box7:
				case GameplayElement.Box8:
				case GameplayElement.Box9:
					highlightOnOffABox(gpElem, onOff);
					break;
				case GameplayElement.MULTIPLIER2:
				case GameplayElement.MULTIPLIER3:
				case GameplayElement.MULTIPLIER1:
					highlightAMultiplier(gpElem, onOff);
					break;
                case GameplayElement.GATE:
                    // The gate is handled after a 0.1 delay, and highlighGate reads onOff when it
                    // runs, not when it was scheduled.
                    SuperInvoke.Run(highlighGate, 0.1f);                    
                    break;
                case GameplayElement.GUANTO:
                    highlighGuanto(onOff);
                    break;
                case GameplayElement.CESTINO:
                    highlightCestino(onOff);
                    break;
			}
		}
	}

    private void highlightOnOffABox(GameplayElement box, bool onOff) {
        
	}

	private void highlightAMultiplier(GameplayElement mult, bool onOff) {
		GameObject multPH_GO = GPElementGOsFinder.GetGPElement(mult);
		MeshRenderer[] meshesOfheplate = multPH_GO.GetComponentsInChildren<MeshRenderer>();
        Canvas multrenderCanvas = multPH_GO.GetComponent<Canvas>();

		if (onOff)
        { //on
			// overrideSorting must be true for the Canvas to use its own sortingLayerID instead of
			// inheriting its parent's order.
			multrenderCanvas.overrideSorting = true;
			multrenderCanvas.sortingLayerID = UP_OF_EVERYTHING_SL_ID;
			foreach (MeshRenderer meshRenderer in meshesOfheplate)
			{
                meshRenderer.sortingLayerID = UP_OF_EVERYTHING_SL_ID;
			}
            // devo far si che il thing del fattore molt possa stare sopra.
            SuperInvoke.Run(() => {
                highlightFactoreMultMesh(multPH_GO);
            }, HIGHLIGHT_MULT_DELAY);

        }
        else
        { //off
            // Turning off only drops the override and resets the plate meshes; the Canvas keeps
            // the sortingLayerID it was given, which has no effect once the override is off.
            multrenderCanvas.overrideSorting = false;
			foreach (MeshRenderer meshRenderer in meshesOfheplate)
			{
				meshRenderer.sortingLayerID = NEW_SL_4_GP_ELEM_ID;
			}
		}
	}

    [Inject]
    public IGateModel gateModel { get; set; }

    private void highlighGate()
    {
        GameObject gateGameGameplayGO = GPElementGOsFinder.GetGPElement(GameplayElement.GATE);
        // The background child is found by path under the gate object; Transform.Find returns null
        // when that path is absent, and then .gameObject throws.
        GameObject gateBGGameGameplayGO = gateGameGameplayGO.transform.Find(GateGOImg_BG_PATHNAME).gameObject;
        if (onOff)
        {
            // While raised, the background also gets sorting order -10, so within the raised layer
            // it draws behind anything with a higher order; turning off resets the order to 0.
            changeMeshesSLThisGO(gateBGGameGameplayGO, UP_OF_EVERYTHING_SL_ID, -10);
            // A nume takes precedence: the MT branch runs only when gateModel reports no nume, and
            // the component looked up is expected to exist whenever the model reports it.
            if (gateModel.isThereNume())
            {
                FullNumeView fnView = gateGameGameplayGO.GetComponentInChildren<FullNumeView>();
                changeMeshesSLChildren(fnView.gameObject, UP_OF_EVERYTHING_SL_ID);
            }
            else if (gateModel.isThereMT())
            {
                CommonMTBehavior commBehaviour = gateGameGameplayGO.GetComponentInChildren<CommonMTBehavior>();
                changeMeshesSLChildren(commBehaviour.gameObject, UP_OF_EVERYTHING_SL_ID);
            }
        }
        else
        {
            changeMeshesSLThisGO(gateBGGameGameplayGO, NEW_SL_4_GP_ELEM_ID, 0);
            if (gateModel.isThereNume())
            {
                FullNumeView fnView = gateGameGameplayGO.GetComponentInChildren<FullNumeView>();
                changeMeshesSLChildren(fnView.gameObject, NEW_SLORDER_4_GP_ELEM_ID);
            }
            else if (gateModel.isThereMT())
            {
                CommonMTBehavior commBehaviour = gateGameGameplayGO.GetComponentInChildren<CommonMTBehavior>();
                changeMeshesSLChildren(commBehaviour.gameObject, LEVA_SLORDER_4_GP_ELEM_ID);
            }
		}
	}

    private void highlightCestino(bool onOff) {
    }

    private void highlighGuanto(bool onOff)
    {
	}

    private void highilighUiInf(bool onOff) {
	}

    private void highlightFactoreMultMesh(GameObject multPH_GO) {
		// Factor_PH comes from the multiplier's MultiplierBView, and every MeshRenderer under it,
		// itself included, is moved to the raised layer.
		var factorMulr = multPH_GO.GetComponent<MultiplierBView>().Factor_PH;
        MeshRenderer[] meshesOfFactorMult = factorMulr.GetComponentsInChildren<MeshRenderer>();
		foreach (MeshRenderer meshRenderer in meshesOfFactorMult)
        {
			meshRenderer.sortingLayerID = UP_OF_EVERYTHING_SL_ID;
        }
	}

	private void changeMeshesSLThisGO(GameObject go, int sortingLayer)
	{
        // GetComponents looks only at this object and not at its children; the Children variants
        // below use GetComponentsInChildren, which includes the object itself and, by default,
        // only active descendants.
        MeshRenderer[] meshesOfGO = go.GetComponents<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesOfGO)
        {
			meshRenderer.sortingLayerID = sortingLayer;
        }
	}

	/// <summary>
	/// Same as the overload above, but it picks the layer by name through sortingLayerName.
	/// </summary>
	private void changeMeshesSLThisGO(GameObject go, string sortingLayer)
	{
        MeshRenderer[] meshesOfGO = go.GetComponents<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesOfGO)
        {
			meshRenderer.sortingLayerName = sortingLayer;
        }
	}

	private void changeMeshesSLThisGO(GameObject go, int sortingLayer, int orderNumber)
	{
        MeshRenderer[] meshesOfGO = go.GetComponents<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesOfGO)
        {
			meshRenderer.sortingLayerID = sortingLayer;
            meshRenderer.sortingOrder = orderNumber;
        }
	}

	private void changeMeshesSLThisGO(GameObject go, string sortingLayer, int orderNumber)
	{
        MeshRenderer[] meshesOfGO = go.GetComponents<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesOfGO)
        {
			meshRenderer.sortingLayerName = sortingLayer;
            meshRenderer.sortingOrder = orderNumber;
        }
	}

    private void changeMeshesSLChildren(GameObject go, int sortingLayer)
    {
        MeshRenderer[] meshesInChildrenOfThisGO = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesInChildrenOfThisGO)
        {
			meshRenderer.sortingLayerID = sortingLayer;
        }
    }

	private void changeMeshesSLChildren(GameObject go, string sortingLayer)
	{
        MeshRenderer[] meshesInChildrenOfThisGO = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesInChildrenOfThisGO)
        {
			meshRenderer.sortingLayerName = sortingLayer;
        }
	}

	private void changeMeshesSLChildren(GameObject go, int sortingLayer, int orderNumber)
	{
        MeshRenderer[] meshesInChildrenOfThisGO = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesInChildrenOfThisGO)
        {
			meshRenderer.sortingLayerID = sortingLayer;
            meshRenderer.sortingOrder = orderNumber;
        }
	}

	private void changeMeshesSLChildren(GameObject go, string sortingLayer, int orderNumber)
	{
        MeshRenderer[] meshesInChildrenOfThisGO = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshesInChildrenOfThisGO)
        {
			meshRenderer.sortingLayerName = sortingLayer;
            meshRenderer.sortingOrder = orderNumber;
        }
	}
}
