/*
 * Plays a victory animation on every nume in the gate and in occupied boxes, together with a cheer
 * sound. After injection it collects two Animators per nume, one for the whole nume and one for
 * its body, into two parallel lists. Execute schedules the sound at 0.2 s and builds a SuperInvoke
 * sequence that starts each nume's animations 0.02 s apart and reports the start and end to
 * Waller. If no nume is found, the sound still plays but the sequence is never run.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using UnityEngine;
using ObreMex;
using ObreMex.SuperInvoke;
 
public class ExecuteNumesHappyVictoryAnimationCommand: strange.extensions.command.impl.Command
{
 
private const float LITTLE_DELAY_TO_START_ANIM_ESULTO =0.1f;
private const float DELAY_4_PLAY_YEAH_SOUND = 0.2f;
private const float TIME_TO_ADD_BETWEEN_NUMES_ESULTO = 0.02f;
 
[Inject]
public IGateModel gateModel { get; set; }
 
[Inject]
public IMatrixBoxes matrixBoxes { get; set; }
 
[Inject]
public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }
 
[Inject]
public ShowYouWinWordDDDSignal showYouWinWordDDDSignal { get; set; }
 
 
/// <summary>
/// Parallel to bodyNumesAnimators: index i in both lists belongs to the same nume, and
/// OperazioniTecnicheAnimazione depends on this.
/// </summary>
private List<Animator> fullNumeAnimators;
private List<Animator> bodyNumesAnimators;
private GameObject GateGO;
 
private const string ANIM_NAME_Digit_HappyVictory = "Digit_HappyVictory";
private const string ANIM_NAME_Body_HappyVictory = "Body_HappyVictory";
 
private ISuperInvokeSequence sequence;
 
/// <summary>
/// Runs after injection, so gateModel and matrixBoxes are available. The gate nume is collected
/// first, so it animates before the box numes.
/// </summary>
[PostConstruct]
public void Postor(){
    initializeStuff();
}
 
 
public override void Execute(){
 
     ExecuteAnimationAndYeahSound();
 
}
 
private void initializeStuff(){
      fullNumeAnimators = new List<Animator>();
      bodyNumesAnimators = new List<Animator>();
      grabAnimators4NumeInGate();
      grabAnimators4NumesInBoxes();
}
 
private void grabAnimators4NumeInGate(){
    if (gateModel.isThereNume()){
        GateGO = GPElementGOsFinder.GetGPElement(GameplayElement.Gate);
        fullNumeAnimators.Add(GateGO.GetComponentInChildren<FullNumeView>().
                                                    GetComponent<Animator>());
        bodyNumesAnimators.Add(GateGO.GetComponentInChildren<ExpressionNumeManagerView>().
                                                        GetComponent<Animator>());
  }
}
 
private bool isThereAtLeastANumeToAnimate (){
      return fullNumeAnimators.Count>0;
}
 
private void grabAnimators4NumesInBoxes(){
     // Each occupied box's object must hold both a FullNumeView and an ExpressionNumeManagerView
     // child, or the GetComponent call chain fails.
     List<IDBoxes> numesBoxes = matrixBoxes.getOccupiedIDBoxes();
 
     for (int i=0;i<numesBoxes.Count;i++){
          fullNumeAnimators.Add(GPElementGOsFinder.GetSingleBoxGo(numesBoxes[i]).GetComponentInChildren<FullNumeView>().
                                                   GetComponent<Animator>());
          bodyNumesAnimators.Add(GPElementGOsFinder.GetSingleBoxGo(numesBoxes[i]).GetComponentInChildren<ExpressionNumeManagerView>().
                                                  GetComponent<Animator>());
     }
}
 
private void ExecuteAnimationAndYeahSound(){
    SuperInvoke.Run(delegate
    {
      playSoundFxDDDSignal.Dispatch("EsultoWin");
    }, DELAY_4_PLAY_YEAH_SOUND);
 
    sequence = SuperInvoke.CreateSequence();
 
    // Every step added after this one comes after the 0.1 s opening delay.
    sequence.AddDelay(LITTLE_DELAY_TO_START_ANIM_ESULTO);
 
    if (isThereAtLeastANumeToAnimate()){
        // The start is reported only when something will animate, and the matching end is added to
        // the same sequence.
        Waller.AnimationStarted(IDAnimations.A40_NUMES_HAPPY_VICTORY);
        float timeEsultoCounter = OperazioniTecnicheAnimazione();
 
       sequence.AddMethod(delegate
       {
             Waller.AnimationEnded(IDAnimations.A40_NUMES_HAPPY_VICTORY);
       }, timeEsultoCounter);
        sequence.Run();
 
    }
}
 
private float OperazioniTecnicheAnimazione(){
       float timeEsultoCounter = 0;
       for(int i=0; i<fullNumeAnimators.Count;i++){
       // The for loop variable is shared across iterations, so each delegate gets its own copy of
       // the index.
       int iCopy = i;
         float timeEsultoCounterCopy = timeEsultoCounter;
         sequence.AddMethod(delegate
         {
           fullNumeAnimators[iCopy].Play(ANIM_NAME_Digit_HappyVictory);
           bodyNumesAnimators[iCopy].Play(ANIM_NAME_Body_HappyVictory);
         }, timeEsultoCounterCopy);
         // For example, three numes get values 0, 0.02 and 0.04, and the method returns 0.06, one
         // step past the last start.
         timeEsultoCounter += TIME_TO_ADD_BETWEEN_NUMES_ESULTO;
       }
       return timeEsultoCounter;
}
}
