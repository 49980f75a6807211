/*
 * Loads the main screen prefab from Resources, caches it, and spawns or destroys a copy named
 * MainScreenRootGOv4.
 */
using UnityEngine;
using System;

public class MainScreenSceneLoaderView : ToggleeView
{
    private const string MAIN_SCREEN_GO_NAME = "MainScreenRootGOv4";
    private const string MAIN_SCREEN_RESOURCES_PATH = "SceneComplete/MainScreenRootGOv4";

    private GameObject mainScreenGOInstantiated;
    private GameObject mainScreenGORes;

    public void init()
    {
        goToggleeName = GOToggleeName.MainScreenSceneLoader;
    }

    public void loadMainScreen(Action mainScreenLoadedCallback)
    {
        InstantiateMainScreenGO();
        // Runs synchronously right after instantiation; a null callback throws.
        mainScreenLoadedCallback.Invoke();
    }

    public void InstantiateMainScreenGO()
    {
        if (mainScreenGORes == null)
            mainScreenGORes = Resources.Load<GameObject>(MAIN_SCREEN_RESOURCES_PATH);

        // Each call makes a new copy and keeps a reference only to the latest one, so pair each
        // call with DestroyMainScreenGO.
        mainScreenGOInstantiated = (GameObject)Instantiate(mainScreenGORes);

        mainScreenGOInstantiated.name = MAIN_SCREEN_GO_NAME;
    }

    public void DestroyMainScreenGO()
    {
        Destroy(mainScreenGOInstantiated);
        mainScreenGOInstantiated = null;
        // Dropping the cached prefab makes the next instantiation load it from Resources again.
        mainScreenGORes = null;
    }
}
