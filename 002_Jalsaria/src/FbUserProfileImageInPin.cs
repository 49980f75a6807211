/*
 * Keeps a profile picture in step with FbManager. When the user is logged in and their data is
 * fetched, it shows the user's picture at white tint; otherwise it shows no texture with a light
 * grey tint. It subscribes to FbManager's static events in Awake and unsubscribes in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class FbUserProfileImageInPin : MonoBehaviour
{
    public RawImage userProfileImage;

    public FbUserProfileImageInPin() { }

    private void Awake()
    {
        FbManager.UserDataFetchComplete += SetFbUserImage;
        FbManager.OnUserLogout += SetNeutralImage;

        if (FbManager.IsLogged() && FbManager.UserDataFetched)
        {
            SetFbUserImage();
        }
        else
        {
            SetNeutralImage();
        }

    }

    void OnDestroy()
    {
        FbManager.UserDataFetchComplete -= SetFbUserImage;
        FbManager.OnUserLogout -= SetNeutralImage;
    }

    private void SetFbUserImage()
    {
        userProfileImage.texture = FbManager.LoggedUser.ProfilePicture;
        userProfileImage.color = Color.white;
    }

    private void SetNeutralImage()
    {
        userProfileImage.texture = null;
        userProfileImage.color = new Color32(218, 218, 218, 255);
    }
}
