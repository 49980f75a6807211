/*
 * Shows and hides a full-screen loading overlay made of a fading background sprite, a per-language
 * loading-text sprite and a hint from a child HintsLoaderView. init must run before toggleFade,
 * since it caches the background's GameObject and the hints view. Turning on activates the
 * overlay, picks a hint and fades everything in. Turning off moves the overlay along x to the
 * current scene's fixed position, fades it out and deactivates it 0.4 s later.
 */
using UnityEngine;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class CanvasLoadingView : ToggleeView {

    private const float ALPHA_MIN_NO_VISIBILITY = 0f;
    private const float ALPHA_MAX_YES_VISIBILITY = 1f;
    public tk2dSprite fadingBackground;
    private GameObject splashGO;
    private HintsLoaderView hintsLoader;
    public tk2dSprite LoadingImgTxt;
    /// <summary>
    /// Sprite IDs for LoadingImgTxt, one for each language handled in setLocalizedLoadingTextImg.
    /// </summary>
    const int ID_SPRITE_LOADING_EN = 1;
    const int ID_SPRITE_LOADING_IT = 8;
    const int ID_SPRITE_LOADING_FR = 6;
    const int ID_SPRITE_LOADING_GE = 7;
    const int ID_SPRITE_LOADING_ES = 5;

    [Inject]
    public IGameFlowModel gameFlowModel { get; set; }

    public void init() {
        goToggleeName = GOToggleeName.CANVAS_LOADING;
        splashGO = fadingBackground.gameObject;
        hintsLoader = GetComponentInChildren<HintsLoaderView>();
        splashGO.SetActive(false);
        setLocalizedLoadingTextImg();
        // Background scaling runs 0.1 s after init through SuperInvoke rather than inside it.
        SuperInvoke.Run(() => AdjustBackgroundScale(), 0.1f);
    }

    public void toggleFade(ToggleState toggleState) {
        var yes = toggleState == ToggleState.Turn_ON;
        if (yes) {
            // The overlay is activated before fading so the fade-in is visible, and the hint is
            // picked while gameFlowModel still reports the transition.
            splashGO.SetActive(true);
            hintsLoader.SetHint();
            fadeIn();
            hintsLoader.FadeIn(0.3F);
        } else {
            fadeOut();
            hintsLoader.FadeOut(0.3F);
            // The 0.4 s delay covers the 0.3 s hint fade-out and the 0.4 s text fade-out.
            SuperInvoke.Run(() => splashGO.SetActive(false), 0.4f);
        }
        

    }

    void setLocalizedLoadingTextImg() {
        // Languages other than these five leave LoadingImgTxt's sprite unchanged.
        switch (I2.Loc.LocalizationManager.CurrentLanguage) {
            case "English":
                LoadingImgTxt.SetSprite(ID_SPRITE_LOADING_EN);
                break;
            case "Italian":
                LoadingImgTxt.SetSprite(ID_SPRITE_LOADING_IT);
                break;
            case "French":
                LoadingImgTxt.SetSprite(ID_SPRITE_LOADING_FR);
                break;
            case "German":
                LoadingImgTxt.SetSprite(ID_SPRITE_LOADING_GE);
                break;
            case "Spanish":
                LoadingImgTxt.SetSprite(ID_SPRITE_LOADING_ES);
                break;
        }
    }

    public void SetCanvasLoadingPosition() {
        setThisGOPosToCurrentBootRootScenePosition();
    }

    /// <summary>
    /// Scales the background uniformly so its height matches this object's RectTransform height: a
    /// parent of 1920 over a child of 960 gives a factor of 2 on x and y. A child height of 0 gives
    /// an infinite float factor, not an exception.
    /// </summary>
    void AdjustBackgroundScale() {
        RectTransform RTThis = base.gameObject.GetComponent<RectTransform>();
        RectTransform RTChild = fadingBackground.gameObject.GetComponent<RectTransform>();
        float parentHeight = RTThis.sizeDelta.y;
        float childHeight = RTChild.sizeDelta.y;
        float multiplyFactor = parentHeight / childHeight;
        RTChild.localScale = new Vector3(multiplyFactor, multiplyFactor);
        
    }

    void fadeIn() {
        // The background fades in over 0.3 s and the text over 0.2 s, both starting from alpha 0.
        spriteFade(fadingBackground, ALPHA_MIN_NO_VISIBILITY, ALPHA_MAX_YES_VISIBILITY, 0.3f);
        spriteFade(LoadingImgTxt, ALPHA_MIN_NO_VISIBILITY, ALPHA_MAX_YES_VISIBILITY, 0.3f - 0.1f);
    }

    void fadeOut() {
        // Repositioning comes first so the overlay fades out over the scene now set in
        // gameFlowModel.
        setThisGOPosToCurrentBootRootScenePosition();
        spriteFade(fadingBackground, ALPHA_MAX_YES_VISIBILITY, ALPHA_MIN_NO_VISIBILITY, 0.5f);
        spriteFade(LoadingImgTxt, ALPHA_MAX_YES_VISIBILITY, ALPHA_MIN_NO_VISIBILITY, 0.5f - 0.1f);
    }

    /// <summary>
    /// Snaps alpha to from at once, keeping RGB, then tweens it to to over time seconds with
    /// DOTween; without the snap the fade would start from any leftover alpha.
    /// </summary>
    void spriteFade(tk2dSprite spriteToFade, float from, float to, float time) {
        spriteToFade.color = new Color(spriteToFade.color.r, spriteToFade.color.g, spriteToFade.color.b, from);
        spriteToFade.DOFade(to, time);
    }

    void spriteFade(SpriteRenderer spriteToFade, float from, float to, float time) {
        spriteToFade.color = new Color(spriteToFade.color.r, spriteToFade.color.g, spriteToFade.color.b, from);
        spriteToFade.DOFade(to, time);
    }

    private void setThisGOPosToCurrentBootRootScenePosition() {
        spostamentoTramiteCostantiXPos();
    }

    /// <summary>
    /// Sets only x from a fixed per-scene table (GP 0, MAIN_SCREEN -2000, SERPE -1000, DALRAVO
    /// 1000) and keeps y and z; any other scene leaves x at 0.
    /// </summary>
    private void spostamentoTramiteCostantiXPos() {
        float posOfCurrentBootRootGO = 0;
        switch (gameFlowModel.CurrentScene) {
            case SceneType.GP:
                posOfCurrentBootRootGO = 0f;
                break;

            case SceneType.MAIN_SCREEN:
                posOfCurrentBootRootGO = -2000f;
                break;

            case SceneType.SERPE:
                posOfCurrentBootRootGO = -1000f;
                break;

            case SceneType.DALRAVO:
                posOfCurrentBootRootGO = 1000f;
                break;
        }

        base.gameObject.transform.position = new Vector3(posOfCurrentBootRootGO, base.gameObject.transform.position.y, base.gameObject.transform.position.z);
    }

    private void spostamentoTramiteGOFinding() {
        GameObject bootRootGO = null;
        switch (gameFlowModel.CurrentScene) {
            case SceneType.GP:
                bootRootGO = findBootRootGO("LevelBootRootGO");
                break;

            case SceneType.MAIN_SCREEN:
                bootRootGO = findBootRootGO("MainScreenRootGOv4");
                break;

            case SceneType.SERPE:
                bootRootGO = findBootRootGO("SerpeScreenBootRootGOv6");
                break;

            case SceneType.DALRAVO:
                bootRootGO = findBootRootGO("DalravoSceneGO");
                break;
        }

        base.gameObject.transform.position = bootRootGO.transform.position;
    }

    private GameObject findBootRootGO(string bootRootName) {
        GameObject bootRootGO = GameObject.Find(bootRootName);
        if (bootRootGO == null) {
            bootRootGO = GameObject.Find(bootRootName + "(Clone)");
        }

        if (bootRootGO == null) {
            throw new System.Exception("BootRootGO " + bootRootName + " scena corrente non trovato. Questo non dovrebbe accadere. Accertarsi.");
        }

        return bootRootGO;
    }
}
