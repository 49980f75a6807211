/*
 * Writes the score to reach into the Text on the second child.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreTargetInPreplaySetter : MonoBehaviour {

    const int ScoreTextFicoOrder = 1;

    public void SetScoreText(int scoreToReach) {
        transform.GetChild(ScoreTextFicoOrder).GetComponent<Text>().text = scoreToReach.ToString();
    }
}
