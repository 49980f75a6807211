/*
 * Builds a sequence that, for each remaining move or second, dispatches the gate nume signal and
 * uses up one move or one second, with random gaps of 0.05 to 0.2 s between them. The level's
 * gameplay mode decides both the count and which resource is used. Call
 * PrepareSequenceAndGetTotalTime before StartFwAnimSequence; it returns the sum of the gaps. Steps
 * are appended to the single sequence created at construction, so preparing twice adds to the
 * earlier steps.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using ObreMex.SuperInvoke;
using System;

public class FC_AnimateNumeInGateModel : IFC_AnimateNumesInGateModel{
private const float MIN_DELAY_BETW_FWMOVES_ELEMS = 0.05f;
private const float MAX_DELAY_BETW_FWMOVES_ELEMS = 0.2f;

[Inject]
public IMovesCounterModel movesCounterModel { get; set; }

[Inject]
public ITimeModel timeModel { get; set; }

[Inject]
public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
 
[Inject]
public FC_AnimateNumeInGateDCDSignal animateNumeInGateDcdSignal { get; set; }

private GameplayMode levelMode;
private int numberOfNumesToAnimate;

private ISuperInvokeSequence sequence;
private float myAnimDuration;

[PostConstruct]
public void Postor(){
    sequence = SuperInvoke.CreateSequence();
}

public float PrepareSequenceAndGetTotalTime(){
  initAll();
  
  myAnimDuration = 0;
 
  for(int i=1; i <= numberOfNumesToAnimate; i++){
       sequence.AddMethod(animateNumeInGateDcdSignal.Dispatch, 0);
       switch(levelMode){
            case GameplayMode.SteadyMoves:{
                 sequence.AddMethod(movesCounterModel.decreaseAvailableMoves, 0);
                 break;
            }
            case GameplayMode.TimeLimited:{
                 sequence.AddMethod(timeModel.decreaseTime, 0);
                 break;
            }
       } //end switch
    // No gap follows the last nume unless it is the only one. With 3 numes, gaps follow the first
    // two; with 1 nume, one gap follows it.
    if(i != numberOfNumesToAnimate || numberOfNumesToAnimate == 1){
        float timeToAddBetweenFws =   UnityEngine.Random.Range(MIN_DELAY_BETW_FWMOVES_ELEMS, MAX_DELAY_BETW_FWMOVES_ELEMS);
        sequence.AddDelay(timeToAddBetweenFws);
        myAnimDuration += timeToAddBetweenFws;
    }    
  }
  return myAnimDuration;
}

private void initAll(){
    levelMode =  LevelSettingsDataBanker.GetGameplayMode(currentLevelInfoModel.LevelNumber);
    switch(levelMode){
            case GameplayMode.SteadyMoves:{
                 numberOfNumesToAnimate = movesCounterModel.getAvailableMoves();
                 break;
            }
            case GameplayMode.TimeLimited:{
                 // Each remaining second counts as one nume, so 5 seconds left give 5 dispatches
                 // and 5 decreaseTime calls.
                 numberOfNumesToAnimate = timeModel.getCurrentSeconds();
                 break;
            }
     } //end switch
}

public void StartFwAnimSequence(){
    sequence.Run();
}
}
