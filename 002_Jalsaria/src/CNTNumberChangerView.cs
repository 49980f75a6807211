using UnityEngine;
using ObreMex;

public class CNTNumberChangerView : strange.extensions.mediation.impl.View
{
    #region variabili.
    private GameObject gateGO;

    private NumeModel newNumeModel;

    private FullNumeView fullNumeView;

    private CNTNumeNumberChangerManager cntNumeNumberChangerManager;
	private CNTCorpoNumeManager cntCorpoNumeManager;
    private NumeFacesManager numeFacesManager;

	public bool facciaRandom = true;
    #endregion

    #region metodi esterni.
    public void init()
    {
        // Found once here; every later component lookup in this view starts from this gate object.
        this.gateGO = GPElementGOsFinder.GetGPElement(GameplayElement.GATE);
    }

	/// <summary>
	/// Settings up all stuffs.
	/// </summary>
    public void settingUpAllStuffs()
    {
        // Lookups happen at each animation start, not in init, so they find whatever FullNumeView
        // is under the gate at that time.
        this.fullNumeView = this.gateGO.GetComponentInChildren<FullNumeView>();
        this.cntNumeNumberChangerManager = this.fullNumeView.GetComponentInChildren<CNTNumeNumberChangerManager>();
		this.cntCorpoNumeManager = this.fullNumeView.GetComponentInChildren<CNTCorpoNumeManager> ();
        this.numeFacesManager = this.fullNumeView.GetComponentInChildren<NumeFacesManager>();

		cntCorpoNumeManager.TakeTheCNTCorpoNumeAnimator ();

		// With a fixed face, one random face is shown and then frozen. With facciaRandom, the face
		// changes on every number instead.
		if (!facciaRandom)
		{
			//dalla questa faccia quanto prima ritorna a essere normale..
			this.numeFacesManager.getRandomFace();

			//fermo l'animatore.. farlo un po dopo è necessario xk se me lo cambi oppure lo metti in pausa per fare lo spawn del nume ecc dalla neutrale stai!^^
			ObreMex.SuperInvoke.SuperInvoke.Run(() => { this.stopTheFaceAnimator (); }, 0.1f);
		}
    }

    public void stopTheFaceAnimator()
    {
        // Speed 0 holds the current frame until onEndingAnimations sets it back to 1.
        this.numeFacesManager.setAnimatorSpeed(0);
    }

    public void rePlayTheFaceAnimator()
    {
        this.numeFacesManager.setAnimatorSpeed(1);
    }

	/// <summary>
	/// Changes the number on CNT.
	/// </summary>
	/// <param name="number">Number.</param>
    public void changeNumberOnCNT(int number)
    {
        //1 spegni lo sguardo.
        this.stopTheNumberEffect();

        //2 cambia il numero.
        newNumeModel = new NumeModel();
        // The new model keeps the current colour; only the number differs.
        newNumeModel.Color = this.fullNumeView.NumeModel.Color;
        newNumeModel.Number = number;
        this.fullNumeView.changeNumeNumber(newNumeModel, false, 1);
		
        //3 accendi lo sguardo.
        this.startTheNumberEffect();

        //4 parte l'animazione ULTraViolenta
        this.cntCorpoNumeManager.setTrigger ("Start");

		//5 se sono faccia random allora cambiala..
		if (this.facciaRandom)
		{
        	this.numeFacesManager.getRandomFace();
		}
    }

	/// <summary>
	/// Ons the ending animations.
	/// </summary>
    public void onEndingAnimations()
    {
        // Resumes the face frozen in settingUpAllStuffs, and leaves speed at 1 when it was never
        // frozen.
        this.rePlayTheFaceAnimator();
    }

	/// <summary>
	/// Starts the number effect.
	/// </summary>
    public void startTheNumberEffect()
    {
        this.cntNumeNumberChangerManager.PlayEffectForCNT();
    }

	/// <summary>
	/// Stops the number effect.
	/// </summary>
    public void stopTheNumberEffect()
    {
        this.cntNumeNumberChangerManager.StopEffect4CNT();
    }
    #endregion
}
