/*
 * Changes the number shown on the gate nume and plays its effects. init finds the gate object, and
 * settingUpAllStuffs caches the particle manager and face view from its children. The two change
 * methods then use those cached fields, which stay null until that setup has run. Each change
 * builds a model from the gate nume's current colour and the new number, shows it, and plays the
 * GNTNumberChanger animator state.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class GNTAnimManagerView : View
{
    #region variables

    private GameObject gateGO;

    private NumeModel newNumeModel;

    private CNTNumeNumberChangerManager numberNumeParticleManager;

    private ExpressionNumeManagerView expressionNumeManagerView;

    private FullNumeView tempFNV;

    #endregion

    #region injects

    [Inject]
    public IGateModel gateModel { get; set; }    

    #endregion

    #region public API

    public void init()
    {
        gateGO = GPElementGOsFinder.GetGPElement(GameplayElement.GATE);
    }

    public void settingUpAllStuffs()
    {
        numberNumeParticleManager = gateGO.GetComponentInChildren<CNTNumeNumberChangerManager>();
        expressionNumeManagerView = gateGO.GetComponentInChildren<ExpressionNumeManagerView>();
    }

    public void changeNumberAnimOnCNT(int theWillBeNumber)
    {
        // The effect is stopped before the number changes and played after it, so each step of a
        // jump ends with the effect starting again.
        numberNumeParticleManager.StopEffect4CNT();

        UpdateTheNumeNumberInGateAndPlayScale(theWillBeNumber);

        numberNumeParticleManager.PlayEffectForCNT();

        // Only the CNT path picks a random face; the number trip path leaves the expression as it
        // is.
        expressionNumeManagerView.setRandomFace();
    }

    public void changeNumberAnimOnNumberTrip(int theWillBeNumber)
    {
        numberNumeParticleManager.StopEffect4NumberTrip();

        UpdateTheNumeNumberInGateAndPlayScale(theWillBeNumber);

        numberNumeParticleManager.PlayEffect4NumberTrip();
    }

    #endregion

    #region private methods

    private void UpdateTheNumeNumberInGateAndPlayScale(int theNewNumber)
    {
        // A new model is built for each change, and only its colour comes from the gate's current
        // nume.
        newNumeModel = new NumeModel();

        newNumeModel.Color = gateModel.getNume().Color;

        newNumeModel.Number = theNewNumber;
		
		// FullNumeView is looked up again on every change rather than cached with the other
		// components.
		tempFNV = gateGO.GetComponentInChildren<FullNumeView>();
		
        tempFNV.changeNumeNumber(newNumeModel, false);

        tempFNV.GetComponent<Animator>().Play(Animator.StringToHash("GNTNumberChanger"));
    }

    #endregion
}
