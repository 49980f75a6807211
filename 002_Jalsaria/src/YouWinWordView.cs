/*
 * Spawns the win-word prefab at the first child's position and parents it under this object; init
 * must run first.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class YouWinWordView : View
{
    Transform YouWinWordAnchorPH;

    GameObject YouWinGO;


    public void init() {
        // GetChild(0) throws if this object has no children.
        YouWinWordAnchorPH = transform.GetChild(0);
    }

    public void ShowYouWin() {
        // YouWinGO keeps only the most recent instance.
        YouWinGO = (GameObject)Instantiate(Resources.Load("GP_Resos/YouWinWord/YOU_WIN_WORD"), YouWinWordAnchorPH.position, Quaternion.identity);

        YouWinGO.transform.SetParent(transform);
    }

}
