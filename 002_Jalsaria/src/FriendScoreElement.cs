/*
 * Shows one friend's rank, first name, score and profile picture in three UI widgets, and clears
 * all three when OnDespawn runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendScoreElement : MonoBehaviour
{

	public Text nameText;

    public Text scoreText;

    public RawImage pictureImage;

    public void SetFriendScore(UserScore friendScore, int position)
    {
        // Position 3 yields the prefix "3. " before the first name.
        nameText.text = "" + position + ". " + friendScore.User.FirstName;
        scoreText.text = friendScore.Score.ToString();
        pictureImage.texture = friendScore.User.ProfilePicture;
    }

	private void OnDespawn()
	{
		ResetState();
	}

	private void ResetState()
	{
		nameText.text = string.Empty;
		scoreText.text = string.Empty;
		pictureImage.texture = null;
	}
}
