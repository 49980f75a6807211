using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the goal info panel of a level with one description per goal. A lone goal of the third
/// type shows only its image, with its long description in LargeDescriptionText; several goals
/// each show their short text.
/// </summary>
public class TargetDescriptionPutterInInfoPanel : MonoBehaviour
{
	public GameObject ScoreTargetDescriptionGO;
	public GameObject BossTargetDescriptionGO;
	public GameObject SaveElementTargetDescriptionGO;
	public GameObject ClearBoardTargetDescriptionGO;
	public GameObject CollectTargetDescriptionGO;
	public GameObject ReachThisNumberTargetDescriptionGO;
	public GameObject BoardStateTargetDescriptionGO;

	/// <summary>
	/// One layout per number of descriptions: with 2 descriptions targets_PH[1] is used, and its
	/// children are the slots.
	/// </summary>
	public GameObject[] targets_PH;

	public Text LargeDescriptionText;

	private readonly List<GameObject> descriptionGOs = new List<GameObject>();

	/// <summary>
	/// The panel is pooled: the descriptions of the level shown before are destroyed first.
	/// </summary>
	public void SetTargetDescription(int levelNumber)
	{
		descriptionGOs.ForEach(Destroy);
		descriptionGOs.Clear();
		LargeDescriptionText.text = string.Empty;

		switch (LevelSettingsDataBanker.GetGameplayTargetType(levelNumber))
		{
			case GameplayTarget.SCORE:
				Add(ScoreTargetDescriptionGO);
				break;
			case GameplayTarget.BOSS:
				Add(BossTargetDescriptionGO).GetComponent<BossTargetDescriptionSetter>().SetBossTarget4PreP(LevelSettingsDataBanker.GetCharacters(levelNumber));
				break;
			case GameplayTarget.SAVE_ELEMENT:
				Add(SaveElementTargetDescriptionGO).GetComponent<SaveElementTargetDescription>().SetSaveElementTarget(levelNumber);
				break;
			case GameplayTarget.THIRD_TYPE_TARGET:
				SetThirdTypeDescriptions(levelNumber);
				break;
		}

		PutGOsInScene();
	}

	/// <summary>
	/// Goals with no description of their own (multiplier state, trip a number) add nothing.
	/// </summary>
	private void SetThirdTypeDescriptions(int levelNumber)
	{
		List<ThirdTypeTarget> targets = LevelSettingsDataBanker.GetThirdTargetsActive(levelNumber);

		if (targets.Count == 1 && SetSingleThirdTypeDescription(targets[0], levelNumber))
		{
			return;
		}

		foreach (ThirdTypeTarget target in targets)
		{
			switch (target)
			{
				case ThirdTypeTarget.CLEAR_BOARD:
					Add(ClearBoardTargetDescriptionGO).GetComponent<ClearBoardTargetDescriptionSetter>().SetClearboardDescription(LevelSettingsDataBanker.GetClearBoardTargetParam(levelNumber));
					break;
				case ThirdTypeTarget.COLLECT:
					foreach (KeyValuePair<GameColors, int> toCollect in LevelSettingsDataBanker.GetCollectNumesTargetParams(levelNumber).GetCollectTargetParameter())
					{
						Add(CollectTargetDescriptionGO).GetComponent<CollectTargetDescriptionSetter>().SetCollectTargetDescription(toCollect.Key, toCollect.Value);
					}
					break;
				case ThirdTypeTarget.REACH_AT_LEAST_THIS_NUMBER:
					Add(ReachThisNumberTargetDescriptionGO).GetComponent<ReachThisNumberTargetDescriptionSetter>().SetReachThisNumberTargetDescription(LevelSettingsDataBanker.GetReachAtLeastThisNumberParam(levelNumber));
					break;
				case ThirdTypeTarget.BOARD_STATE:
					// The board goal has no short text: its image stands for it.
					Add(BoardStateTargetDescriptionGO).GetComponent<BoardStateTargetDescriptionSetter>().SetOnlyImage(LevelSettingsDataBanker.GetMatchThisBoardStateParams(levelNumber));
					break;
			}
		}
	}

	/// <summary>
	/// Returns false when the goal is not shown alone: a collect goal of several colours, or a goal
	/// with no description.
	/// </summary>
	private bool SetSingleThirdTypeDescription(ThirdTypeTarget target, int levelNumber)
	{
		switch (target)
		{
			case ThirdTypeTarget.CLEAR_BOARD:
				ClearBoardTargetDescriptionSetter clearBoard = Add(ClearBoardTargetDescriptionGO).GetComponent<ClearBoardTargetDescriptionSetter>();
				clearBoard.SetOnlyImageDescription(LevelSettingsDataBanker.GetClearBoardTargetParam(levelNumber));
				LargeDescriptionText.text = clearBoard.GetLargeDescription();
				return true;
			case ThirdTypeTarget.COLLECT:
				Dictionary<GameColors, int> toCollect = LevelSettingsDataBanker.GetCollectNumesTargetParams(levelNumber).GetCollectTargetParameter();
				if (toCollect.Count != 1)
				{
					return false;
				}
				foreach (KeyValuePair<GameColors, int> colorToCollect in toCollect)
				{
					Add(CollectTargetDescriptionGO).GetComponent<CollectTargetDescriptionSetter>().SetFaceAndQuantityDescription(colorToCollect.Key, colorToCollect.Value);
				}
				LargeDescriptionText.text = CollectTargetDescriptionSetter.GetLargeDescription();
				return true;
			case ThirdTypeTarget.REACH_AT_LEAST_THIS_NUMBER:
				int numberToReach = LevelSettingsDataBanker.GetReachAtLeastThisNumberParam(levelNumber);
				ReachThisNumberTargetDescriptionSetter reach = Add(ReachThisNumberTargetDescriptionGO).GetComponent<ReachThisNumberTargetDescriptionSetter>();
				reach.SetOnlyImage(numberToReach);
				LargeDescriptionText.text = reach.GetLargeDescription(numberToReach);
				return true;
			case ThirdTypeTarget.BOARD_STATE:
				BoardStateTargetDescriptionSetter boardState = Add(BoardStateTargetDescriptionGO).GetComponent<BoardStateTargetDescriptionSetter>();
				boardState.SetOnlyImage(LevelSettingsDataBanker.GetMatchThisBoardStateParams(levelNumber));
				LargeDescriptionText.text = boardState.GetLargeDescription();
				return true;
			default:
				return false;
		}
	}

	private GameObject Add(GameObject descriptionPrefab)
	{
		GameObject description = Instantiate(descriptionPrefab);
		descriptionGOs.Add(description);
		return description;
	}

	/// <summary>
	/// More descriptions than layouts cannot be placed and throw, as in the goal bar in play.
	/// </summary>
	private void PutGOsInScene()
	{
		if (descriptionGOs.Count == 0)
		{
			return;
		}
		if (descriptionGOs.Count > targets_PH.Length)
		{
			throw new System.Exception("Too many goal descriptions for the info panel: " + descriptionGOs.Count);
		}

		GameObject ph = targets_PH[descriptionGOs.Count - 1];
		for (int i = 0; i < descriptionGOs.Count; ++i)
		{
			Transform slot = ph.transform.GetChild(i);
			descriptionGOs[i].transform.SetParent(slot);
			descriptionGOs[i].transform.position = slot.position;
			descriptionGOs[i].transform.localScale = Vector3.one;
		}
	}
}
