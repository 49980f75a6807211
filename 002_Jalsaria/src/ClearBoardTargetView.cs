/*
 * Displays as text how many board clears are still needed. When the target is reached, it shrinks
 * that text away and grows a check mark. Its children must be ordered text, image, check mark.
 */
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine;

public class ClearBoardTargetView : TargetInGpView {

    private const int QUANTITY_TEXT_FICO_ORDER = 0;
    private const int IMAGE_GO_FICO_ORDER = 1;
    private const int SPUNTA_GO_FICO_ORDER = 2;

    private Text quantityText;
    private Transform spuntaGo;

    public void Init(){
        // empty
    }

    protected override void Awake()
    {
        base.Awake();
        quantityText = transform.GetChild(QUANTITY_TEXT_FICO_ORDER).GetComponent<Text>();
        spuntaGo = transform.GetChild(SPUNTA_GO_FICO_ORDER);
    }

    public void SetUp(int param){
        updateNeededQuantity(param);
    }

    public void SetUpWithNoText(){
        Transform tlStOrGo = transform.GetChild(IMAGE_GO_FICO_ORDER);
        // Without a number, the image is moved down to y -2.8 and scaled to 1.2 to fill the space
        // the text leaves.
        tlStOrGo.localPosition = new Vector2(0f, -2.8f);
        tlStOrGo.localScale = new Vector2(1.2f, 1.2f);
        quantityText.text = string.Empty;
    }

    public void updateNeededQuantity(int clearBoardMissing){
        quantityText.text = clearBoardMissing.ToString();
    }

    public override void TargetReached()
    {
        quantityText.transform.DOScale(Vector3.zero, 0.2f);
        spuntaGo.DOScale(Vector3.one, ANIM_COMPLETED_DURATION);
        PlayTargetReachedSound();
    }

}
