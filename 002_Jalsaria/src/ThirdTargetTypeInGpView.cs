/*
 * Builds the gameplay target panel for a level. SetTargets instantiates one prefab per active
 * target, or one per parameter or colour for multiplier, exact-trip and collect targets, and adds
 * each to goTargetsList. PutGOsInScene then parents them into a slot layout chosen by how many
 * there are. Work that needs the targets already placed is queued in onTargetPuttedActions and run
 * after placement. EnterInScene later starts the entry of every target in the list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ThirdTargetTypeInGpView : strange.extensions.mediation.impl.View {

    public GameObject[] targets_PH;

    public GameObject tripExactlyThisNumberTargetGO;
    public GameObject tripAtLeastThisNumberTargetGO;
    public GameObject boardStateTargetGO;

    public GameObject MultiplierStateTargetGO;

    public GameObject ClearBoardTargetGO;

    public GameObject ReachAtLeastThisNumberTargetGO;

    public GameObject SingleColorCollectTargetGO;

    public GameObject CollectEffectManagerGO;

    /// <summary>
    /// Order in this list decides slot order: target i goes to slot i of the chosen layout.
    /// </summary>
    protected List<GameObject> goTargetsList = new List<GameObject>();
    /// <summary>
    /// These deferred callbacks run at the end of PutGOsInScene, after every target is parented and
    /// positioned.
    /// </summary>
    protected List<Action> onTargetPuttedActions = new List<Action>();

    public void Init(){
    }

    public virtual void SetTargets(int levelNumber){
        List<ThirdTypeTarget> thirdTargetsActive = LevelSettingsDataBanker.GetThirdTargetsActive(levelNumber);
        // Targets are added in the order the level lists its types; a type without a case here
        // adds nothing.
        foreach( ThirdTypeTarget type in thirdTargetsActive ){
            switch( type ){
                case ThirdTypeTarget.BOARD_STATE:
                    SetBoardStateGO(levelNumber);
                    break;
                case ThirdTypeTarget.MULTIPLIER_STATE:
                    SetMultiplierStateGO(levelNumber);
                    break;
                case ThirdTypeTarget.TRIP_AT_LEAST_THIS_NUMBER:
                    SetTripAtLeastThisNumberGO(levelNumber);
                    break;
                case ThirdTypeTarget.TRIP_EXACTLY_THIS_NUMBER:
                    SetTripExactlyThisNumberGO(levelNumber);
                    break;
                case ThirdTypeTarget.CLEAR_BOARD:
                    SetClearBoardGO(levelNumber);
                    break;
                case ThirdTypeTarget.REACH_AT_LEAST_THIS_NUMBER:
                    SetReachAtLeastThisNumberGO(levelNumber);
                    break;
                case ThirdTypeTarget.COLLECT:
                    SetCollectTargetGO(levelNumber);
                    break;
            }
        }
        PutGOsInScene();
    }

    public void EnterInScene(){
        foreach( GameObject goTarget in goTargetsList ){
            // Each target object needs a component implementing ITargetInGpView; otherwise
            // GetComponent returns null and the call throws.
            goTarget.GetComponent<ITargetInGpView>().EnterInScene();
        }
    }

    protected void PutGOsInScene(){
        // More targets than layouts throws; for example, five targets with four layouts stop here
        // before anything is parented.
        if(goTargetsList.Count > targets_PH.Length){
            throw new Exception("Hai settato troppi Target (Massimo numero consentito 4) settati: " + goTargetsList.Count);
        }
        // targets_PH[k - 1] is the layout for k targets; for example, 3 targets use targets_PH[2]
        // and fill its children 0, 1 and 2. With no targets the index is -1, which throws
        // IndexOutOfRangeException.
        GameObject ph = targets_PH[goTargetsList.Count - 1];
        // The loop runs over the layout's children, so the layout for k targets must have exactly
        // k children to place every target and stay within the list.
        for( int i = 0; i < ph.transform.childCount; ++i ){
            Transform phChild = ph.transform.GetChild(i);
            // Parenting keeps the world transform, so position and local scale are set afterwards
            // to snap the target onto the slot at the slot's scale.
            goTargetsList[i].transform.SetParent(phChild);
            goTargetsList[i].transform.position = phChild.position;
            goTargetsList[i].transform.localScale = Vector3.one;
        }

        foreach(Action act in onTargetPuttedActions)
            act();
    }

    protected void SetBoardStateGO(int levelNumber){
        IBoardStateParameter[] targetParams = LevelSettingsDataBanker.GetMatchThisBoardStateParams(levelNumber);
        GameObject boardStateTargetGo = GameObject.Instantiate(boardStateTargetGO);
        boardStateTargetGo.GetComponent<BoardStateTargetView>().SetBoardState(targetParams);
        goTargetsList.Add(boardStateTargetGo);
    }

    protected void SetMultiplierStateGO(int levelNumber){
        IMultiplierTargetParam[] targetParams = LevelSettingsDataBanker.GetMatchMultiplierTargetActive(levelNumber);
        // Each multiplier parameter becomes its own target and takes its own slot.
        foreach( IMultiplierTargetParam targetParam in targetParams ){
            GameObject multiplierStateTargetGO = GameObject.Instantiate(MultiplierStateTargetGO);
            multiplierStateTargetGO.GetComponent<MultiplierStateTargetView>().SetUp(targetParam);
            goTargetsList.Add(multiplierStateTargetGO);
        }
    }

    protected void SetTripAtLeastThisNumberGO(int levelNumber){
        INumberTripTargetParam targetParam = LevelSettingsDataBanker.GetTripAtLeastThisNumberParam(levelNumber);
        GameObject tripAtLeastThisNumberGO = GameObject.Instantiate(tripAtLeastThisNumberTargetGO);
        tripAtLeastThisNumberGO.GetComponent<TripAtLeastThisNumberView>().SetUp(targetParam);
        goTargetsList.Add(tripAtLeastThisNumberGO);
    }

    protected void SetTripExactlyThisNumberGO(int levelNumber){
        INumberTripTargetParam[] targetsParams = LevelSettingsDataBanker.GetTripExactlyTheseNumbersParams(levelNumber);
        foreach( INumberTripTargetParam param in targetsParams ){
            GameObject tripExactlyThisNumberGO = GameObject.Instantiate(tripExactlyThisNumberTargetGO);
            tripExactlyThisNumberGO.GetComponent<TripExactlyThisNumberView>().SetUp(param);
            goTargetsList.Add(tripExactlyThisNumberGO);
        }
    }

    protected void SetClearBoardGO(int levelNumber){
        int clearBoardNeeded = LevelSettingsDataBanker.GetClearBoardTargetParam(levelNumber);
        GameObject clearBoardTargetGo = GameObject.Instantiate(ClearBoardTargetGO);
        clearBoardTargetGo.GetComponent<ClearBoardTargetView>().SetUp(clearBoardNeeded);
        goTargetsList.Add(clearBoardTargetGo);
    }

    protected virtual void SetReachAtLeastThisNumberGO(int levelNumber){
        int reachAtLeastThisNumber = LevelSettingsDataBanker.GetReachAtLeastThisNumberParam(levelNumber);
        GameObject reachAtLeastThisNumberTargetGo = GameObject.Instantiate(ReachAtLeastThisNumberTargetGO);
        reachAtLeastThisNumberTargetGo.GetComponent<ReachAtLeastThisNumberView>().SetUp(reachAtLeastThisNumber);
        goTargetsList.Add(reachAtLeastThisNumberTargetGo);
    }

    protected virtual void SetCollectTargetGO(int levelNumber){
        ICollectTargetParameters targetParameters = LevelSettingsDataBanker.GetCollectNumesTargetParams(levelNumber);

        // One effect manager is made per collect target and is parented to this view, not to a
        // slot.
        GameObject collectEffectManager = GameObject.Instantiate(CollectEffectManagerGO);
        collectEffectManager.transform.SetParent(transform);

        IDictionary<GameColors, int> collectTargetParameters = targetParameters.GetCollectTargetParameter();
        // One target is made per colour, and slot order follows the dictionary's enumeration
        // order.
        foreach( KeyValuePair<GameColors, int> kvp in collectTargetParameters ){
            GameObject SingleColorCollectTargetGo = GameObject.Instantiate(SingleColorCollectTargetGO);
            GameColors color = kvp.Key;
            int quantity = kvp.Value;
            SingleColorCollectTargetGo.GetComponent<SingleColorCollectTargetView>().SetUp(color, quantity);
            goTargetsList.Add(SingleColorCollectTargetGo);
        }
        // The manager is initialized only after PutGOsInScene has placed all targets, including
        // these colour targets.
        onTargetPuttedActions.Add(()=>{
            collectEffectManager.GetComponent<CollectAnimationManagerView>().Initialize();
        });
    }

}
