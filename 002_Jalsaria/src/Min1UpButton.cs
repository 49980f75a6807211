/*
 * Tap handler that asks the lives model to decrease lives; Init is empty.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class Min1UpButton : View
{
    [Inject]
    public ILivesModel livesModel { get; set; }

    public void Init()
    {

    }

    public void onTap()
    {
        livesModel.decreaseLives();
    }
}
