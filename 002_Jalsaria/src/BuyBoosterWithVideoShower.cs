/*
 * Switches a buy panel between its video-purchase button and its normal button, so exactly one of
 * the two is active. Child 0 must be the video button and child 1 the normal one; both are cached
 * in Awake.
 */
using UnityEngine;

public class BuyBoosterWithVideoShower : MonoBehaviour
{
    private int BUY_WITH_VIDEO_FICONUMB = 0;
    private int NORMAL_STIT_BUTTON_FICONUMB = 1;

    private GameObject BuyWithVideoGO;
    private GameObject NormalSTITButtonGO;

    private void Awake()
    {
        BuyWithVideoGO = transform.GetChild(BUY_WITH_VIDEO_FICONUMB).gameObject;
        NormalSTITButtonGO = transform.GetChild(NORMAL_STIT_BUTTON_FICONUMB).gameObject;
    }

    public void SetVideoButtonVisibility(bool isVideVisible)
    {
        BuyWithVideoGO.SetActive(isVideVisible);
        NormalSTITButtonGO.SetActive(!isVideVisible);
    }
}
