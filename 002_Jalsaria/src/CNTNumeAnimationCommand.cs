using System;
using UnityEngine;
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;

/// <summary>
/// Command that steps the shown number up to its final value, one tick per step, with rising tones
/// and a coin effect per tick; it stays retained until the animation ends or the level fails.
/// </summary>
public class CNTNumeAnimationCommand : Command
{
    [Inject] public IGateModel gateModel { get; set; }
    [Inject] public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }
    [Inject] public CNTVisuallyChangeNumberDDDSignal cntVisuallyChangeNumberDDDSignal { get; set; }
    [Inject] public ShowTrippyWordDDDSignal showTrippyWordDDDSignal { get; set; }
    [Inject] public ShowRandomTrippyWordSignal showRandomTrippyWordSignal { get; set; }
    [Inject] public InternalAnimationStartedDDDSignal internalAnimationStartedDddSignal { get; set; }
    [Inject] public InternalAnimationEndedDDDSignal internalAnimationEndedDddSignal { get; set; }
    [Inject] public ICNTModel cntModel { get; set; }
    [Inject] public ModifyNGAfterCNTAnimationSignal modifyNGAfterCNTAnimationSignal { get; set; }
    [Inject] public CoinsManagerOperationsDDDSignal coinsManagerOperationsDDDSignal { get; set; }
    [Inject] public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }
    [Inject] public LevelFailedDCDSignal levelFailedDcdSignal { get; set; }

	//Questa è la lista dei suoni
	static string[] jumpScalaSounds = new string[] 
	{ 
		"CNT_Scala01",
		"CNT_Scala02",
		"CNT_Scala03",
		"CNT_Scala04",
		"CNT_Scala05",
		"CNT_Scala06",
		"CNT_Scala07",
		"CNT_Scala08",
		"CNT_Scala09"
	};

	//Numero di suoni diversi disponibili nella lista
	int availableSounds;

	//Il numero di suoni totali da suonare
	int totalSoundsToPlay;

	//Suoni totali suonati
	int animationCounter;

	//per poter gestire tutte le variabili a dovere
	int PIVOT;
	int scaleLenght;
	bool needToStayInThisScale;

	//Questo è il tempo che ci metto a animare un singolo tick
	float timeForSingleAnimation;
	//Questo è il valore per cui viene ridotto il timeForSingleAnimation
	float timeReducer;

	//Questo è il tempo che ci metto per andare dall'animazione precedente a quella attuale
	float timeBetweenAnimation;

	// Kept so that a failed level can take this callback off the wall.
	Action onWallOpened;


	

	/// <summary>
	/// Inizializzo i valori di partenza
	/// </summary>
	[PostConstruct]
	public void Postor()
	{
		this.availableSounds = 9;
		this.timeBetweenAnimation = 0.01f;
		this.timeForSingleAnimation = 0.2f;
		this.timeReducer = -(0.004f);
	}

	public override void Execute ()
	{
        // Retained because the work finishes in delayed callbacks; each exit path below calls
        // Release.
        Retain();

        // Listening only while waiting for the wall, so a failed level can drop the pending
        // animation.
        levelFailedDcdSignal.AddListener(OnLevelFailed);
        Waller.WaitForWall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, onWallOpened = () => {
            // Once the wall opens the failure listener is removed, so from here only
            // thisAnimationEnded releases the command.
            levelFailedDcdSignal.RemoveListener(OnLevelFailed);

            Waller.AnimationStarted(IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);
            SuperInvoke.Run(AnimateTheNumeChanges, 0.1f);
        });
	}

	void AnimateTheNumeChanges()
	{
        internalAnimationStartedDddSignal.Dispatch (IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);

		disableTouch4P ();

		// Both values are read before modifyNGAfterCNTAnimationSignal is dispatched, so the
		// modified model cannot change the range being animated.
		int startingNewNumberProva = gateModel.getNume().Number;
        int finalNewProva = cntModel.getFinalNumberForCNTAnimation();

        modifyNGAfterCNTAnimationSignal.Dispatch();

		soundVariablesInitialization(finalNewProva-startingNewNumberProva);

        // At most 66 ticks are scheduled, so a gap of 100 only animates up to start + 66.
        for (int currentNumber = startingNewNumberProva + 1; currentNumber <= finalNewProva && animationCounter <= 65; currentNumber++) 
		{
			// Copied per iteration so each delayed lambda shows its own number and tone.
			int currentNumberCNT = currentNumber;
			int asyncToneCounter = getTheRightTone ();

            Action visualChange = () =>
            {
                visualChangeNumberOnCNT(currentNumberCNT);

                audioChangeNumberOnCNT(asyncToneCounter);

                coinsManagerOperationsDDDSignal.Dispatch(new CoinsManagerTO(IDCoinsManagerOperation.CNT_ANIM));
            };

            SuperInvoke.Run(visualChange, timeBetweenAnimation);

			// Tick length shrinks by 0.004 s per step from 0.2 s and stops changing once it is no
			// longer above 0.1, after 25 steps.
			if(timeForSingleAnimation > 0.1f)
			{
				timeForSingleAnimation += timeReducer; //accorcio il tick che impiego per andare da una animazione alla successiva
			}

			// Delays accumulate: ticks fire at 0.01, 0.21, 0.406 s and so on.
			timeBetweenAnimation += timeForSingleAnimation;
			animationCounter++;
		}

        // The word appears 0.16 s after the last scheduled tick, and the end comes 0.32 s after
        // it.
        SuperInvoke.Run(giveToAPlayerATrippyWord, timeBetweenAnimation + 0.16f);

        timeBetweenAnimation += 0.32f;

        SuperInvoke.Run(thisAnimationEnded, timeBetweenAnimation); 
	}

    /// <summary>
    /// Releases the command while the wall is still pending, so AnimateTheNumeChanges is never
    /// scheduled.
    /// </summary>
    private void OnLevelFailed(LevelPlayedResult failCause)
    {
        levelFailedDcdSignal.RemoveListener(OnLevelFailed);
        Waller.KillWallCall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, onWallOpened);
        Release();
    }

	/// <summary>
	/// Inizializzo tutte le variabili per questo turno di chiamate asincrone
	/// </summary>
	void soundVariablesInitialization(int totalSoundsInThisTurn)
	{
		//Azzero il contatore delle animazioni
		this.animationCounter = 0;

		//Inizializzo i movimenti logici delle animazioni
		this.totalSoundsToPlay = totalSoundsInThisTurn;
		this.PIVOT = -1;
		this.scaleLenght = availableSounds;
		this.needToStayInThisScale = true; 

	}

	/// <summary>
	/// Qua tutta la logica di gestione della scala 
	/// </summary>
	int getTheRightTone()
	{
		// The first nine ticks climb the scale from tone 0 to 8.
		if (this.animationCounter < availableSounds) 
		{
			//Se siamo nelle fasi iniziali
			this.PIVOT += 1;
		} 
		else if (this.animationCounter >= availableSounds * (availableSounds + 1) / 2)
		{
			//Se siamo in una fase in cui non ci serve più scalare ne abbiamo a disposizione sufficienti
			this.PIVOT = availableSounds-1;
		}
		else if (this.needToStayInThisScale || ((this.totalSoundsToPlay - this.animationCounter)/this.scaleLenght) >= 1) 
		{
			//Caso in cui mi posso muovere (sia nel caso mi debba per forza muovere sia su una scala che mi serve per arrivare fino all'animazione successiva)
			this.PIVOT += 1;

			// After reaching the top, restarts one step higher on a shorter scale, or jumps so the
			// remaining ticks end exactly on the top tone.
			if (this.PIVOT == availableSounds) 
			{
				this.scaleLenght--;

				if ((this.totalSoundsToPlay - this.animationCounter) <= this.scaleLenght) 
				{
					this.needToStayInThisScale = false;
					// With 3 ticks left the pivot becomes 6, so the last three play tones 6, 7, 8.
					this.PIVOT = availableSounds - (this.totalSoundsToPlay - this.animationCounter);
				}
				else 
				{
					this.needToStayInThisScale = true;
					this.PIVOT = availableSounds - this.scaleLenght;
				}
			}
		}
		else
		{
			/// ((totalSounds - animationCounter)/scaleLenght) < 1
			//Caso in cui dobbiamo gestire la fase finale ok
			this.PIVOT = availableSounds - (this.totalSoundsToPlay - this.animationCounter);
		}

		// Always within 0..availableSounds-1, as it indexes jumpScalaSounds.
		int tone = this.PIVOT;
		return tone;
	}

	/// <summary>
	/// Assegno il numero corretto tramite segnale
	/// </summary>
	void visualChangeNumberOnCNT(int numberToSpawn)
	{
		cntVisuallyChangeNumberDDDSignal.Dispatch(numberToSpawn);
	}

    void audioChangeNumberOnCNT(int numberOfTone)
    {
		PlaySoundFxDddSignal.Dispatch (jumpScalaSounds [numberOfTone]);
    }

    void enableTouch4P()
    {
        toggleTouch4PFastSignal.Dispatch(ToggleState.ON);
    }

    void disableTouch4P()
    {
        toggleTouch4PFastSignal.Dispatch(ToggleState.OFF);
    }

	void giveToAPlayerATrippyWord()
	{
        showRandomTrippyWordSignal.Dispatch();
	}

    void thisAnimationEnded()
    {
        Waller.AnimationEnded(IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);
        internalAnimationEndedDddSignal.Dispatch(IDAnimations.A1_CNT_CHANGE_NUMER_ANIM);

        Release();
    }
}
