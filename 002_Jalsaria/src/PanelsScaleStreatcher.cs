/*
 * Once at Awake, sets this object's x and y scale to 1.0 minus an offset that
 * GMath.IntervalMapping derives from the screen ratio, the two base ratios and 0 to 0.15; z stays
 * 1.
 */
using UnityEngine;
using ObreMex.Utils.Math;

public class PanelsScaleStreatcher : MonoBehaviour
{
    private float MIN_SCALE = 0.85f;
    private float MAX_SCALE = 1.0f;

    private void Awake()
    {
        float offset = GMath.IntervalMapping(CameraHelper.getCurrentScreenRatio(), LevelBoardConfig.BASE_LOWEST_RATIO, LevelBoardConfig.BASE_HIGHEST_RATIO, 0f, (MAX_SCALE-MIN_SCALE));
        float transformedScale = MAX_SCALE - offset;

        transform.localScale = new Vector3(transformedScale, transformedScale, 1f);
    }
}
