/*
 * Changes only the height of the required tk2dSlicedSprite's dimensions and keeps its current
 * width. The sprite is cached in Awake.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dSlicedSprite))]
public class PanelBackgroundStreatcher: MonoBehaviour
{
    private tk2dSlicedSprite backgroundSprite;


	// Use this for initialization
	void Awake ()
    {
        backgroundSprite = GetComponent<tk2dSlicedSprite>();
	}

    public void SetBackgroundHeight(float height)
    {
        backgroundSprite.dimensions = new Vector2(backgroundSprite.dimensions.x, height);
    }
}
