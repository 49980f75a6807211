/*
 * Button view implementing IButton; a tap asks the lives model to increase lives, and Init is
 * empty.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class Plus1UpButton : View, IButton
{
    [Inject]
    public ILivesModel livesModel { get; set; }

    public void Init()
    {

    }

    public void onTap()
    {
        livesModel.increaseLives();
    }
}
