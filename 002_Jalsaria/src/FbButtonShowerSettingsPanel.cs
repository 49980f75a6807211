/*
 * When spawned, shows the login button if the user is not logged in and the logout button if they
 * are.
 */
using UnityEngine;

public class FbButtonShowerSettingsPanel : MonoBehaviour
{
    public GameObject loginButton;
    public GameObject logoutButton;

    public FbButtonShowerSettingsPanel()
    { }

    public void OnSpawned()
    {
        var isLogged = FbManager.IsLogged();

        loginButton.SetActive(!isLogged);
        logoutButton.SetActive(isLogged);
    }
}
