/*
 * Builds the pre-play preview of a level's third-type targets. It reads the active list from
 * LevelSettingsDataBanker and creates the GameObjects for each target into the inherited
 * goTargetsList; a collect target adds one per color. PutGOsInScene then runs once. When the level
 * has exactly one target, the panel also moves to a fixed position and shows a localized sentence
 * describing that target.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using I2.Loc;

public class ThirdTargetTypeInPreplay : ThirdTargetTypeInGpView {
    /// <summary>
    /// Shown only on single-target levels; SetSingleTargetDescription activates it.
    /// </summary>
    public Text SingleTargetDescription;

    public ThirdTargetTypeInPreplay() {
	}

    public override void SetTargets(int levelNumber) {
        List<ThirdTypeTarget> thirdTypeTargets = LevelSettingsDataBanker.GetThirdTargetsActive(levelNumber);
        // The single-target decision is made once here and passed down, so the clear-board icon
        // drops its count exactly when the description states it.
        bool isSingleTarget= thirdTypeTargets.Count==1;
        SetTargets(thirdTypeTargets, levelNumber, isSingleTarget);
        if (isSingleTarget) {
            // Count is 1 here, so index 0 is the only target.
            SetSingleTargetDescription(thirdTypeTargets[0], levelNumber);
        }
    }

    private void SetSingleTargetDescription(ThirdTypeTarget target, int levelNumber) {
        transform.localPosition = new Vector3(0, -4.5f);
        SingleTargetDescription.gameObject.SetActive(true);
        // Stays empty for the deprecated case and for any value the switch does not list, which
        // leaves the text blank.
        string description = string.Empty;
        switch (target) {
            case ThirdTypeTarget.BOARD_STATE:
                description = ScriptLocalization.Get("Panels/TargetDescriptionInPreplay/BoardStateDescription");
                break;
            case ThirdTypeTarget.MULTIPLIER_STATE:
                description = ScriptLocalization.Get("Panels/TargetDescriptionInPreplay/MultiplierStateDescription");
                break;
            case ThirdTypeTarget.TRIP_AT_LEAST_THIS_NUMBER:
                // Deprecated target: only a warning is logged, so the description stays empty.
                Debug.LogWarning("Il target " + target + " è deprecato");
                break;
            case ThirdTypeTarget.TRIP_EXACTLY_THIS_NUMBER:
                description = ScriptLocalization.Get("Panels/TargetDescriptionInPreplay/TripExactlyThisNumber");
                break;
            case ThirdTypeTarget.CLEAR_BOARD:
                // The count is read from level settings again. For example, 2 gives the base text,
                // then " 2 ", then the plural suffix; 1, 0 or a negative count takes the singular
                // suffix.
                int clearBoardToReach = LevelSettingsDataBanker.GetClearBoardTargetParam(levelNumber);
                description = ScriptLocalization.Get("Panels/TargetDescriptionInPreplay/ClearBoardDescription");
                description += " " + clearBoardToReach + " ";
                if (clearBoardToReach > 1) {
                    description += ScriptLocalization.Get("Panels/TargetInfoPanel/ClearboardDescription/SuffixPlural");
                }
                else {
                    description += ScriptLocalization.Get("Panels/TargetInfoPanel/ClearboardDescription/SuffixSingular");
                }
                break;
            case ThirdTypeTarget.REACH_AT_LEAST_THIS_NUMBER:
                int numberToReach = LevelSettingsDataBanker.GetReachAtLeastThisNumberParam(levelNumber);
                // The number follows the localized text after one space, such as the text then "
                // 10".
                description = ScriptLocalization.Get("Panels/TargetDescriptionInPreplay/ReachAtLeastThisNumberDescription")+" "+numberToReach;
                break;
            case ThirdTypeTarget.COLLECT_TARGET:
                description = ScriptLocalization.Get("Panels/TargetDescriptionInPreplay/CollectTargetDescription");
                break;
        }
        SingleTargetDescription.text = description;
    }

    /// <summary>
    /// Each target adds its GameObjects to goTargetsList in list order. PutGOsInScene is called
    /// once, after all of them have been added.
    /// </summary>
    private void SetTargets(List<ThirdTypeTarget> thirdTypeTargets, int levelNumber, bool isSingleTarget) {
        foreach (ThirdTypeTarget target in thirdTypeTargets) {
            switch (target) {
                case ThirdTypeTarget.BOARD_STATE:
                    SetBoardStateGO(levelNumber);
                    break;
                case ThirdTypeTarget.MULTIPLIER_STATE:
                    SetMultiplierStateGO(levelNumber);
                    break;
                case ThirdTypeTarget.TRIP_AT_LEAST_THIS_NUMBER:	
                    // This target still gets an icon, even though its single-target description is
                    // left empty.
                    SetTripAtLeastThisNumberGO(levelNumber);
                    break;
                case ThirdTypeTarget.TRIP_EXACTLY_THIS_NUMBER:
                    SetTripExactlyThisNumberGO(levelNumber);
                    break;
                case ThirdTypeTarget.CLEAR_BOARD:
                    SetClearBoardGO(levelNumber, isSingleTarget);
                    break;
                case ThirdTypeTarget.REACH_AT_LEAST_THIS_NUMBER:
                    SetReachAtLeastThisNumberGO(levelNumber);
                    break;
                case ThirdTypeTarget.COLLECT_TARGET:
                    SetCollectTargetGO(levelNumber);
                    break;
            }
        }
        PutGOsInScene();
    }

    /// <summary>
    /// Creates one icon per color entry in the collect parameters, each set up with its color and
    /// required count.
    /// </summary>
    protected override void SetCollectTargetGO(int levelNumber) {
        ICollectTargetParameters parameters = LevelSettingsDataBanker.GetCollectNumesTargetParams(levelNumber);
        foreach (KeyValuePair<GameColors, int> singleTarget in parameters.GetCollectTargetParameter()) {
            GameObject singleColorCollecTargetGO = Instantiate(SingleColorCollectTargetGO);
            GameColors color = singleTarget.Key;
            
            int howMaly= singleTarget.Value;
            singleColorCollecTargetGO.GetComponent<SingleColorCollectTargetView>().SetUp(color, howMaly);
            goTargetsList.Add(singleColorCollecTargetGO);
		}
    }

    /// <summary>
    /// With a single target the icon shows no text, because the description already states the
    /// count; otherwise the icon shows the count read from level settings.
    /// </summary>
    protected void SetClearBoardGO(int levelNumber,bool isSingleTarget) {
        GameObject clearBoardTargetGo = Instantiate(ClearBoardTargetGO);
        goTargetsList.Add(clearBoardTargetGo);
        if (isSingleTarget) {
                clearBoardTargetGo.GetComponent<ClearBoardTargetView>().SetUpWithNoText();
            } else {
                int clearBoardTimesToReach = LevelSettingsDataBanker.GetClearBoardTargetParam(levelNumber);
            	clearBoardTargetGo.GetComponent<ClearBoardTargetView>().SetUp(clearBoardTimesToReach);
            }
    }

    /// <summary>
    /// Beyond SetUp, this also starts the icon's idle animation before adding it to the list.
    /// </summary>
    protected override void SetReachAtLeastThisNumberGO(int levelNumber) {
        int numberToReach = LevelSettingsDataBanker.GetReachAtLeastThisNumberParam(levelNumber);
        GameObject reachAtLeastThisNumberTargetGo = Instantiate(ReachAtLeastThisNumberTargetGO);
        ReachAtLeastThisNumberView rav = reachAtLeastThisNumberTargetGo.GetComponent<ReachAtLeastThisNumberView>();
        rav.SetUp(numberToReach);
        rav.StartIdleAnimation();
        goTargetsList.Add(reachAtLeastThisNumberTargetGo);
    }
}
