/*
 * Builds prefab pools of coloured nume bodies in this object's SpawnPool for the current level.
 * Colours from the level's colour sequence are pooled first with a preload of 7. Colours found
 * only in the initial board state are then added with a preload of 2. gameColorSet is rebuilt on
 * each InitializeDinamicElement call and gives each colour at most one pool within that call.
 * InitializeDinamically must run before InitializeDinamicElement, because only it fetches the
 * SpawnPool.
 */
using System;
using System.Collections.Generic;
using PathologicalGames;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Assertions;

public class BodyNumesPondView : View, IPondCtrl{

    private const int PRELOAD_AMOUNT_FOR_SEQUENCE = 7;
    private const int PRELOAD_AMOUNT_FOR_BOARD_STATE = 2;
    private const int PRELOAD_AMOUNT_FOR_NUME_IN_CAGE = 1;

    public Transform BluBody;
    public Transform GreenBody;
    public Transform OrangeBody;
    public Transform RedBody;
    public Transform VioletBody;
    public Transform YellowBody;

    private SpawnPool dinamicSpawnPool;
    private HashSet<GameColors> gameColorSet;

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    public void InitializeDinamically(ILevelSettings levelSettings){
        // The SpawnPool must be on this same GameObject; otherwise GetComponent returns null and
        // the first CreatePrefabPool call throws.
        dinamicSpawnPool = GetComponent<SpawnPool>();
        InitializeDinamicElement(levelSettings);
    }

    public void InitializeDinamicElement(ILevelSettings levelSettings){
        gameColorSet = new HashSet<GameColors>();
        InitFromColorSequence(levelSettings);
        InitFromInitialBoardState();
    }

    private void InitFromColorSequence(ILevelSettings levelSettings){
        GameColors[] colorSequence = levelSettings.GetColorSequence();
        // A colour that appears twice in the sequence gets only one pool, since gameColorSet is
        // checked before each pool is made.
        foreach( GameColors color in colorSequence ){
            if( gameColorSet.Contains(color) ){
                continue;
            }
            PrefabPool pool = new PrefabPool(GetBodyFromColor(color));
            pool.preloadAmount = PRELOAD_AMOUNT_FOR_SEQUENCE;
            dinamicSpawnPool.CreatePrefabPool(pool);

            gameColorSet.Add(color);
        }
    }

    private void InitFromInitialBoardState(){
        // Levels without an initial board state add nothing beyond the sequence colours.
        if(LevelSettingsDataBanker.IsInitialBoardStateSetted(currentLevelInfoModel.LevelNumber)){
            BoxContent[] initialBoardStateParams = LevelSettingsDataBanker.GetInitialBoardStateParams(currentLevelInfoModel.LevelNumber);
            foreach( BoxContent param in initialBoardStateParams ){
                // Boxes without a nume are skipped and add no pool.
                if( param.ContainsNume ){
                    GameColors myColor = param.NumeInTheBox.Color;
                    // A colour already pooled from the sequence keeps its preload of 7, and only
                    // colours first seen here get 2; for example, sequence {RED} and board {RED,
                    // BLUE} give RED a preload of 7 and BLUE a preload of 2.
                    if( !gameColorSet.Contains(myColor) ){
                        PrefabPool pool = new PrefabPool(GetBodyFromColor(myColor));
                        pool.preloadAmount = PRELOAD_AMOUNT_FOR_BOARD_STATE;
                        dinamicSpawnPool.CreatePrefabPool(pool);

                        gameColorSet.Add(myColor);
                    }
                }
            }
        }
    }

    private Transform GetBodyFromColor(GameColors color){
        Transform body;
        switch(color){
            case GameColors.BLUE:
                body = BluBody;
                break;
            case GameColors.GREEN:
                body = GreenBody;
                break;
            case GameColors.ORANGE:
                body = OrangeBody;
                break;
            case GameColors.RED:
                body = RedBody;
                break;
            case GameColors.VIOLET:
                body = VioletBody;
                break;
            case GameColors.YELLOW:
                body = YellowBody;
                break;
            default:
                // GameColors.NO_COLOR or any colour without a body throws here.
                throw new Exception("Invalid NumeBody request");
        }
        return body;
    }
}
