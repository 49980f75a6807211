/*
 * Scales footer placeholders once, in Awake, from the current screen aspect ratio. The ratio and
 * the interval 9/16 to 3/4 go to GMath.IntervalMapping with target scales 1 to 0.7 for the
 * not-logged and loading placeholders and the bottom bar's height. The scroll content gets its own
 * scale, with targets 1 to 0.6.
 */
using UnityEngine;
using ObreMex.Utils.Math;

public class FriendScoreFooterRatioAdapter : MonoBehaviour 
{
	private const float MinRatio = (9f / 16f);
	private const float MinRatioScale = 1f;

	private const float MaxRatio = (3f / 4f);
	private const float MaxRatioScale = 0.7f;

    private const float MaxRatioScale4ScrollContent = 0.6f;

	public Transform ScrollContent_PH;
	public Transform NotLoggedState_PH;

	public Transform LoadingState_PH;

	public tk2dSlicedSprite BarraInferioreSprite;

	void Awake ()
	{
		float ratioWeAreIn = CameraHelper.getCurrentScreenRatio ();
		float scale = GMath.IntervalMapping (ratioWeAreIn, MinRatio, MaxRatio, MinRatioScale, MaxRatioScale);

		NotLoggedState_PH.localScale = new Vector3 (scale, scale);
		LoadingState_PH.localScale = new Vector3 (scale, scale);

		// Only the height is scaled; the width is kept.
		BarraInferioreSprite.dimensions = new Vector2(BarraInferioreSprite.dimensions.x, BarraInferioreSprite.dimensions.y * scale);

        var scale4ContentScrollView = GMath.IntervalMapping(ratioWeAreIn, MinRatio, MaxRatio, MinRatioScale, MaxRatioScale4ScrollContent);
        ScrollContent_PH.localScale = new Vector3(scale4ContentScrollView, scale4ContentScrollView);
	}
}
