/*
 * Drives one level button on the level map. It reads its level number from its child Text label,
 * then asks for its look by dispatching pallinoRequestForUpdateSignal with that number and its
 * PallinoButtonMediator, whose handler calls back one of the SetAs methods. Those methods set
 * isBlocked, tint the outline and background sprites, light the stars and color the label. Taps
 * play a sound and dispatch pallinoButtonPressedSignal unless the button is blocked, and a press
 * scales the button up until EasyTouch reports the touch ending.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using HedgehogTeam.EasyTouch;

public class PallinoButtonView : View, IPointerDownHandler, IButton, IPointerClickHandler
{
    /// <summary>
    /// Passed and PassedW3Star differ only in outline color; Blocked also changes the background
    /// depending on the level's target.
    /// </summary>
    private enum State { Blocked, Ctp, Passed, PassedW3Star};
    /// <summary>
    /// Child indices under the visual states holder: outline sprite, background sprite, then the
    /// star holder whose first three children are the stars.
    /// </summary>
    const int ContornoPallinoFicoOrder= 0;
    const int SfondoPallinoFicoOrder = 1;
    const int StellineFicoOrder = 2;

    private const float PALLINO_SCALE_HIGHLIGHT = 1.1f;
    private const float PALLINO_HIGHLIGHT_TIME = 0.2f;
    
    /// <summary>
    /// Parsed from the label text in Awake; the mediator compares it against the level numbers
    /// carried by signals.
    /// </summary>
    [HideInInspector]
	public int levelNumberFromPallino;
    
    bool isBlocked = false;
    /// <summary>
    /// Keeps OnTouchUp from being subscribed twice while a press is held.
    /// </summary>
    bool isDownScale = false;

    GameObject pallinoVisualStates;
    Text levelNumberText;
    tk2dSprite contornoPallino;
    tk2dSprite sfondoPallino;
    GameObject[] stellinePallino;
    
    [Inject]
	public PallinoRequestForUpdateSignal pallinoRequestForUpdateSignal {get; set;}
    
    [Inject]
	public PallinoButtonPressedSignal pallinoButtonPressedSignal {get; set;}
	[Inject]
	public PlaySoundFxDDDSignal PaySoundFxDddSignal { get; set; }

    protected override void Awake()
    {
        base.Awake();
        // Hierarchy contract: child 0 holds the visual states, and a label that is not an integer
        // makes Convert.ToInt32 throw FormatException.
        pallinoVisualStates = gameObject.transform.GetChild(0).gameObject;
        levelNumberText = GetComponentInChildren<Text>();
        levelNumberFromPallino = System.Convert.ToInt32(levelNumberText.text);
        contornoPallino = pallinoVisualStates.transform.GetChild(ContornoPallinoFicoOrder).GetComponent<tk2dSprite>();
        sfondoPallino = pallinoVisualStates.transform.GetChild(SfondoPallinoFicoOrder).GetComponent<tk2dSprite>();

        Transform StarholderTransform = pallinoVisualStates.transform.GetChild(StellineFicoOrder);
        stellinePallino = new GameObject[3];
        for (int i = 0; i < stellinePallino.Length; i++)
        {
            stellinePallino[i] = StarholderTransform.GetChild(i).gameObject;
        }
    }

    /// <summary>
    /// fa chiamata alla mediator CHIAMANTE (PallinoButtonMediator)
    /// </summary>
    protected override void Start()
    {
        base.Start();
        // Passes the mediator on the same GameObject so the update handler can call its SetAs
        // methods.
        this.pallinoRequestForUpdateSignal.Dispatch(levelNumberFromPallino, GetComponent<PallinoButtonMediator>());
    }

    public void Init()
    {

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        onTap();
	}
	
	public void onTap ()
	{
		// Ignored when blocked or while PreplayPanelView.InScene is true; PallinoInScrollTapFixer
		// also calls this method, so its taps pass through the same guards.
		if(!isBlocked && !PreplayPanelView.InScene)
		{
			PaySoundFxDddSignal.Dispatch("ButtonTap");
			pallinoButtonPressedSignal.Dispatch(levelNumberFromPallino);
		}				
	}

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isBlocked && !isDownScale)
        {
            transform.DOScale(new Vector3(PALLINO_SCALE_HIGHLIGHT, PALLINO_SCALE_HIGHLIGHT), PALLINO_HIGHLIGHT_TIME);
            isDownScale = true;
            // The touch up event is global, so releasing anywhere restores the scale, and the
            // handler removes itself afterwards.
            EasyTouch.On_TouchUp += OnTouchUp;
        }
    }

    void OnTouchUp(Gesture gesture)
    {
        if (isDownScale)
        {
            transform.DOScale(Vector3.one, PALLINO_HIGHLIGHT_TIME);
            EasyTouch.On_TouchUp -= OnTouchUp;
            isDownScale = false;
        }
    }

    #region DRIVE LOGIC

    /// <summary>
    /// Sends the same request as Start; used when a signal asks for a refresh.
    /// </summary>
    public void updateMyVisualState()
    {
        pallinoRequestForUpdateSignal.Dispatch(levelNumberFromPallino, GetComponent<PallinoButtonMediator>());
    }
    #endregion

    #region STATES

    public void SetAsBlocked()
    {
        setAsBlockedStateInProduction();
    }

    /// <summary>
    /// Besides the blocked tints, hides every star and resets the label to white.
    /// </summary>
    private void setAsBlockedStateInProduction()
    {
        isBlocked = true;
        SetSfondoColor(State.Blocked);
        SetContornoColor(State.Blocked);

        foreach (GameObject star in stellinePallino)
            star.SetActive(false);

        levelNumberText.color = Color.white;
    }

    /// <summary>
    /// Uses fixed translucent white tints with alpha 100, 60 and 90, and leaves the stars
    /// untouched.
    /// </summary>
    private void setAsBlockedStateInBeta()
    {
        // PALLINI LOCKATI
        isBlocked = true;
        contornoPallino.color = new Color32(255, 255, 255, 100);
        sfondoPallino.color = new Color32(255, 255, 255, 60);
        levelNumberText.color = new Color32(255, 255, 255, 90);
    }

    public void SetAsCTP()
    {
        // Levels above 80 get the faded beta locked look instead of the CTP colors, and stay
        // blocked.
        if (levelNumberFromPallino <= 80) 
        {
            isBlocked = false;

            // PALLINI CTP
            SetContornoColor(State.Ctp);
            SetSfondoColor(State.Ctp);
            // Level 10 gets a different label color from the red used for the other levels.
            if (levelNumberFromPallino == 10)
            {
                levelNumberText.color = new Color(255, 255, 255, 255);
            }
            else
            {
                levelNumberText.color = new Color32(254, 40, 59, 255);
            }
        }
        else
        {
            setAsBlockedStateInBeta();
        }
    }

    /// <summary>
    /// Only clears isBlocked; no colors or stars change.
    /// </summary>
    public void SetAsPassed(GPLevelDynamicInfo GPLevelDynamicInfo)
    {
        isBlocked = false;
    }

    public void SetAs_1_StarPassed()
    {
        isBlocked = false;
        
        // PALLINI PASSED
        SetContornoColor(State.Passed);
        SetSfondoColor(State.Passed);
        ActivateStars(1);
        SetLevPassedTextColor();
    }

    public void SetAs_2_StarsPassed()
    {
        isBlocked = false;
        
        // PALLINI PASSED
        SetContornoColor(State.Passed);
        SetSfondoColor(State.Passed);
        ActivateStars(2);
        SetLevPassedTextColor();
    }

    /// <summary>
    /// Three stars switch the outline to the PassedW3Star color instead of the grey Passed one.
    /// </summary>
    public void SetAs_3_StarsPassed()
    {
        isBlocked = false;

        // PALLINI PASSED
        SetContornoColor(State.PassedW3Star);
        SetSfondoColor(State.PassedW3Star);
        ActivateStars(3);
        SetLevPassedTextColor();
    }

    /// <summary>
    /// Sets the levNumText color
    /// </summary>
    void SetLevPassedTextColor()
    {
        if (weNeedWhiteTextOnPallino())
        {
            levelNumberText.color = Color.white;
        }
        else
            levelNumberText.color = Color.black;
    }

    private bool weNeedWhiteTextOnPallino()
    {
        bool whiteColorNeeded = false;
        if (levelNumberFromPallino == 25 || levelNumberFromPallino == 40)//al livello 25 il colore del pallino e' nero e bisogna mettere il testo in bianco
        {
            whiteColorNeeded = true;
        }
        return whiteColorNeeded;
    }

    private void ResetVisualState()
    {
        SetSfondoColor(State.Blocked);
        SetContornoColor(State.Blocked);

        foreach (GameObject star in stellinePallino)
            star.SetActive(false);
    }

    /// <summary>
    /// Only switches stars on, so stars lit by an earlier call stay lit until SetAsBlocked hides
    /// them; a count above 3 throws IndexOutOfRangeException.
    /// </summary>
    private void ActivateStars(int numOfStars)
    {
        for (int i = 0; i < numOfStars; i++)
        {
            stellinePallino[i].SetActive(true);
        }
    }

    void SetContornoColor(State newPallinoState)
    {
        switch (newPallinoState)
        {
            case State.Blocked:
                contornoPallino.color = Color.white;
                break;
            case State.Ctp:
                contornoPallino.color = Color.red;
                break;
            case State.Passed:
                contornoPallino.color = new Color32(200, 200, 200, 255);
                break;
            case State.PassedW3Star:
                contornoPallino.color = new Color32(250, 189, 43, 255);
                break;
        }
    }

	void SetSfondoColor (State newPallinoState)
	{
		switch (newPallinoState)
		{
		case State.Blocked:
			// The blocked background depends on the level: white when a defeat-boss target is
			// active, otherwise black at alpha 40 of 255.
			if (false == LevelSettingsDataBanker.IsDefeatBossTargetActive (levelNumberFromPallino))
				sfondoPallino.color = new Color32 (0, 0, 0, 40);
			else
				sfondoPallino.color = Color.white;
			break;
		case State.Ctp:
		case State.Passed:
		case State.PassedW3Star:
			sfondoPallino.color = Color.white;
			break;
		}
	}

    #endregion
}
