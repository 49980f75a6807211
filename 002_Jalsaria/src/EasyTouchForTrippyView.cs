/*
 * Toggleable view that sets its own toggle name and can restart its GameObject by deactivating it
 * and then activating it again.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class EasyTouchForTrippyView : ToggleeView
{
    public void init()
    {
        goToggleeName = GOToggleeName.GOTG_YOU_ARE_ONLY_LIVING_TWICE;
    }

    public void reloadEasyTouchGO()
    {
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }
}
