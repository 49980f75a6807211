/*
 * Schedules board fireworks in two phases. First it adds one firework per unfrozen occupied box,
 * in random order. Then, for each side, it adds fireworks on random unfrozen boxes of that side,
 * one fewer than the side's multiplier, and each of these lowers the multiplier.
 * PrepareSequenceAndGetTotalTime rebuilds the per-side lists, adds steps to the sequence made at
 * construction and returns an estimated duration; StartFwAnimSequence runs the sequence.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;
using UnityEngine;
using ObreMex.Utils.Random;
using ObreMex.SuperInvoke;
using System;

public class FC_AnimateNumesOnBoardModel : IFC_AnimateNumesOnBoardModel{

private const float MIN_TIME_BETWEEN_SINGLE_NUME_FIREWORK = 0.050f;
private const float MAX_TIME_BETWEEN_SINGLE_NUME_FIREWORK = 0.20f;
private const float TIME_BETWEEN_NUME_ON_BOARD_AND_MULTIPLIER_FW = 0.5f;

[Inject]
public IMatrixNumes matrixNumes { get; set; }

[Inject] 
public IMatrixBoxes matrixBoxes { get; set; }

[Inject]
public IMatrixMultiplier matrixMultiplier { get; set; }

[Inject]
public IMatrixFreeze matrixFreeze { get; set; }

[Inject]
public FC_AnimateNumeOnThisBoxDCDSignal fcAnimateNumeOnThisBoxDcdSignal { get; set; }

/// <summary>
/// For each side, the boxes of that side that are not frozen. A side with no such box gets no
/// multiplier fireworks.
/// </summary>
private Dictionary<IDSides, IList<IDBoxes>> availableBoxesForMultiplierFw;
private IDSides[] arraySides;
private List<IDBoxes> numesInBoardToFw;
private ISuperInvokeSequence sequence;
private float myAnimDuration;
private int numberOfNumesInBoard;

[PostConstruct]
 public void Postor(){
    sequence = SuperInvoke.CreateSequence();
 }

 public float PrepareSequenceAndGetTotalTime(){
   initAll();
   // countNumesInMatrix decides whether the board phase and its 0.5 s pause happen. The boxes
   // actually animated are the occupied boxes minus the frozen ones.
   if(numberOfNumesInBoard != 0){
        PrepareNumeOnBoardFwAnimation();
        sequence.AddDelay(TIME_BETWEEN_NUME_ON_BOARD_AND_MULTIPLIER_FW);
        myAnimDuration += TIME_BETWEEN_NUME_ON_BOARD_AND_MULTIPLIER_FW;
   }
   PrepareMultiplierFwAnimation();
   return myAnimDuration;
 }

 private void initAll(){
    myAnimDuration = 0f;
    numberOfNumesInBoard = matrixNumes.countNumesInMatrix();
    availableBoxesForMultiplierFw = new Dictionary<IDSides, IList<IDBoxes>>();
    arraySides = SideUtil.GetSides();
    HashSet<IDBoxes> occupiedBoxes = new HashSet<IDBoxes>(matrixBoxes.getOccupiedIDBoxes());
    HashSet<IDBoxes> freezedBoxes = new HashSet<IDBoxes>(matrixFreeze.GetFreezedBoxes());
    // Frozen boxes are removed, so a board whose numes are all frozen still gets the 0.5 s pause
    // but no board firework.
    occupiedBoxes.ExceptWith(freezedBoxes);
    numesInBoardToFw = new List<IDBoxes>(occupiedBoxes);

    // Sides are read by index from SideUtil's array, and each side's integer value is used as the
    // matrix coordinate when looking up its boxes.
    for(int sideIndex=0; sideIndex < matrixBoxes.getNumberOfSides(); sideIndex ++){ 
        IDSides tempSide = arraySides[sideIndex];
        List<IDBoxes> availableBoxList = new List<IDBoxes>(); 
         for(int boxIndex=0; boxIndex < matrixBoxes.getBoxesPerSide(); boxIndex ++){
              IDBoxes idBox = matrixBoxes.getIDBoxFromMatrixCoordinates((int) tempSide,boxIndex);
              if(!matrixFreeze.isBoxFreezed(idBox))
                   availableBoxList.Add(idBox);
           }
         availableBoxesForMultiplierFw.Add(tempSide, availableBoxList);
    }

 }

 private void PrepareNumeOnBoardFwAnimation(){
      RandomUtil.Shuffle(numesInBoardToFw);
      foreach (IDBoxes boxToAnimate in numesInBoardToFw){
           float timeToAddBetweenFws =   UnityEngine.Random.Range(MIN_TIME_BETWEEN_SINGLE_NUME_FIREWORK, MAX_TIME_BETWEEN_SINGLE_NUME_FIREWORK);
           // Copy captured by the lambda, so each dispatch targets its own box.
           IDBoxes boxToDispatch = boxToAnimate;
           sequence.AddMethod(() => { fcAnimateNumeOnThisBoxDcdSignal.Dispatch(boxToDispatch); }, 0)
                .AddDelay(timeToAddBetweenFws);
           myAnimDuration += timeToAddBetweenFws;
      }
 }

 private void PrepareMultiplierFwAnimation(){
     foreach (KeyValuePair<IDSides, IList<IDBoxes>> boxesBySide in availableBoxesForMultiplierFw){
           IDSides tempSide = boxesBySide.Key;
           if(boxesBySide.Value.Count != 0){
             int MultiplierFactor = matrixMultiplier.getMultiplierFactor(tempSide);
             // The counter starts at 1, so a factor of 3 gives 2 fireworks and a factor of 1 or
             // less gives none.
             for(int counter = 1; counter < MultiplierFactor; counter++){
                 IDBoxes idBox = RandomUtil.Choose<IDBoxes>(boxesBySide.Value);
                 float timeToAddBetweenFws =   UnityEngine.Random.Range(MIN_TIME_BETWEEN_SINGLE_NUME_FIREWORK, MAX_TIME_BETWEEN_SINGLE_NUME_FIREWORK);
                 // tempSide and idBox are declared inside the loops, so each lambda keeps its own
                 // side and box.
                 sequence.AddMethod(() => { fcAnimateNumeOnThisBoxDcdSignal.Dispatch(idBox); }, 0)
                         .AddMethod(() => { DecrementMultiplier(tempSide); }, 0)
                         .AddDelay(timeToAddBetweenFws);
                 myAnimDuration += timeToAddBetweenFws;
             }
             // This adds 0.2 s to the returned duration for each side with boxes, but adds no step
             // to the sequence. For example, factor 3 with gaps of 0.1 and 0.15 adds 0.45.
             myAnimDuration += MAX_TIME_BETWEEN_SINGLE_NUME_FIREWORK;
           }
     }
 }

 private void DecrementMultiplier(IDSides side){
          matrixMultiplier.decreaseMultiplierFactor(side);
          // Each firework lowers the factor by one. When the factor reaches 1, the side's color
          // and factor are reset, so a factor of 3 is reset after its second firework.
          if(matrixMultiplier.getMultiplierFactor(side) == 1)
                matrixMultiplier.resetMultiplierColorAndFactor(side);
 }

 public void StartFwAnimSequence(){
    sequence.Run();
 }
}
