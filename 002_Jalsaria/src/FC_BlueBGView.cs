/*
 * Fades a blue background sprite in and out with DOTween. init must run first, because it sets the
 * togglee name to FC_BLUE_BG and caches the tk2dSprite that the fades use. On: the object is
 * activated, then faded to alpha 0.8 over 2 s. Off: it fades to 0 over 0.7 s and is deactivated
 * only when that tween completes.
 */
using DG.Tweening;
using UnityEngine;

public class FC_BlueBGView : ToggleeView
{
    private const float FADING_ENABLE_DURATION = 2.0f;
    private const float FADING_DISABLE_DURATION = .7f;
    private const float FADING_ON_ENDVAL = 0.8f;
    private const float FADING_OFF_ENDVAL = 0.0f;

    public GameObject blue4FWGO;

    private tk2dSprite tkSprite;

    public void init()
    {
        goToggleeName = GOToggleeName.FC_BLUE_BG;

        tkSprite = blue4FWGO.GetComponent<tk2dSprite>();
    }

    public void toggleBlueBgState(ToggleState toggleState)
    {
        bool doEnableBg = toggleState == ToggleState.on;
        if (doEnableBg)
        {
            enableBg();
        }
        else
        {
            disableBg();
        }
    }

    private void enableBg()
    {
        blue4FWGO.SetActive(true);
        tkSprite.DOFade(FADING_ON_ENDVAL, FADING_ENABLE_DURATION);
    }

    private void disableBg()
    {
        tkSprite.DOFade(FADING_OFF_ENDVAL, FADING_DISABLE_DURATION).OnComplete(()=>blue4FWGO.SetActive(false));
    }

    public void DisableIstantly()
    {
        // Zeroes alpha at once with no tween, keeps the RGB channels, and leaves the object
        // active.
        tkSprite.color = new Color(tkSprite.color.r, tkSprite.color.g, tkSprite.color.b, 0.0f);
    }
}
