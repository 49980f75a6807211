/*
 * Sets its toggle name to SpawnStructureMainScreen when initialized.
 */
using UnityEngine;

public class SpawnStructureMainScreenView : ToggleeView
{
    public void init()
    {
        base.goToggleeName = GOToggleeName.SpawnStructureMainScreen;
    }
}
